/*
 * Connects the client's item, inventory, equipment-upgrade, repair, rune, treasure-map and lottery
 * features to the server. It binds each incoming reply to a handler and offers static senders for
 * the matching requests. Requests use one of two wire formats. String-named messages reset the
 * shared static buffer MsgClient.mOutMsg, write the message name, write each field in a fixed
 * order and call PushToServer. Protobuf requests are filled in and handed to SendToServer with an
 * EDalrotecMessageId. Most protobuf replies are read with ReadPB and checked against
 * EReturnCode.SUCCESS, with failures shown through MessageCodeMgr; successful replies go to a
 * manager singleton or travel as a ClientEventManager event parameter.
 */
using System;
using System.Collections.Generic;
using FenteDex;
using T3Network;

namespace T3MsgHandle
{
    /// <summary>
    /// Item message handler. AddMessageHandler, AddDalrotecMessageHandler, SendToServer and
    /// PushToServer are not declared here, so they come from MsgSuperFather or a class above it.
    /// </summary>
    class MsgItem : MsgSuperFather
    {
        /// <summary>
        /// Holds no state of its own; all wiring happens in RegisterMessageHandler.
        /// </summary>
        public MsgItem()
        {
        }

        /// <summary>
        /// Each registration pairs a message with a handler that takes a ref BitMemStream. Both
        /// instance handlers (the impulse methods and OnRenewResponseEx) and static handlers are
        /// accepted. A new response handler in this class must also be registered here, or it is
        /// never bound to its message.
        /// </summary>
        public override void RegisterMessageHandler()
        {
            // String-named messages are registered through AddMessageHandler. Typed protobuf
            // messages are registered by message id through AddDalrotecMessageHandler.
            AddMessageHandler("ITEM:REWARD", impulsePlayPickToBagFx);
            AddMessageHandler("ITEM:COMPOSE_SUCCESS", impulseComposeSuccess);
            AddMessageHandler("ITEM_INFO:SET_BUYBACK", impulseSetBuyBackInfo);

            // Core inventory traffic. Item info, full inventory, add, gift open, remove and move
            // all end in PlayerInvManager.
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_Item_Response, OnItemResponse);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_Inv_Response, OnInvResponse);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_ItemAdd_Response, OnItemAdd);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_OpenGift_Notice, OnGiftItemOpen);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_ItemRm_Response, OnItemRemove);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_ItemMove_Response, OnItemMove);
            // Equipment upgrade replies: disintegration, enchant info and enchant, vitalize info
            // and vitalize, evaluation info and evaluation.
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_ItemDis_Response, OnItemDisResponse);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_EchInfo_Response, OnItemEchInfoResponse);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_Enchant_Response, OnItemEchResponse);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_VitaInfo_Response, OnVitaInfoResponse);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_Vita_Response, OnVitalizeResponse);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_EvaInfo_Response, OnEvalInfoResponse);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_Evaluate_Response, OnEvaluateResponse);

            // The slot-count inform plus the equipment compose (combine) info and result replies.
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_Slot_Inform, OnItemSlotInform);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_CombineInfo_Response, OnCombineInfoResponse);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_Combine_Response, OnCombineResponse);

            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_Legacy_Response, OnItemLegacyResponse);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_EchOne_Response, OnItemEchOneReaponse);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_MatComb_Response, OnItemComposePropReaponse);

            // The two-character item query, bag expansion, the protobuf renew reply, and money and
            // justice notices.
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_Item_ResponseEX, OnTwoCharItemResponse);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_ExtenBag_Response, OnBagExpandResponse);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_ItemReNew_ResponseEX, OnRenewResponseEx);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_UpdateCharMoney_Notice, OnUpdateCharMoney);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_JusticeInfo_Notice, OnUpdateZhengXie);

            // Repair replies. Single normal and Xianfu repairs share OnItemEnduranceResult, and
            // both batch repairs share OnAllItemEnduranceResult.
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_ItemEndurance_Cost_Response, OnItemEnduranceCostResponse);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_ItemEnduranceNormal_Response, OnItemEnduranceNormalResponse);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_ItemEnduranceXianfu_Response, OnItemEnduranceXianfuResponse);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_ItemEnduranceReset_Response, OnItemEnduranceResetResponse);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_ItemEndurance_Notice, OnItemEnduranceNotice);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_AllItemEnduranceXianfu_Response, OnAllItemEnduranceXianfuResponse);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_AllItemEnduranceNormal_Response, OnAllItemEnduranceNormalResponse);

            // Rune replies for mount, unmount, transfer (fusion) and opening a rune slot.
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_EquipRune_Mount_Response, OnEquipRuneMountResponse);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_EquipRune_Unmount_Response, OnEquipRuneUnmountResponse);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_EquipRune_Transfer_Response, OnEquipRuneTransferResponse);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_EquipRune_OpenSlot_Response, OnEquipRuneOpenSlotResponse);

            // Replies for moving items between Rep cells and the bag, plus the notice carrying the
            // whole Rep listing.
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_Rep_RecvFromBag_Response, OnMessageRepRecvFromBagResponse);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_Rep_MoveToBag_Response, OnMessageRepMoveToBagResponse);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_Rep_RepInfo_Notice, OnMessageRepRepInfoNotice);

            // Treasure-map and HappyEncount traffic, which is all forwarded to TreasureMapManager.
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_ExcuteTreasureMap_Notice, OnTreasureIncidentExecute);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_EventActivateHappyEncount_Notice, OnAdventureBegin);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_IsSearchTreasury_Response, OnSearchTreasuryResponse);

            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_EquipAttach_Response, OnEquipAttachResponse);

            // Use and report replies for Fuzhijiujiu, handled by ILucky99Manager.
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_UseFuzhijiujiu_Response, OnUseFuzhijiujiuResponse);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_ReportFuzhijiujiu_Response, OnReportFuzhijiujiuResponse);
        }

        /// <summary>
        /// Returns true when code is an error, so callers take its negation as a success flag.
        /// SUCCESS returns false with no side effect. NEED_COST returns true without showing
        /// anything. Any other code shows its message and returns true. Example: a NEED_COST reply
        /// to OnItemEnduranceCostResponse gives bSucceed false, so the cost list is not refreshed
        /// and no message appears.
        /// </summary>
        static private bool ShowErrorMsgIfErrorCode(int code)
        {
            if (code == (int)(ZentaRix.EReturnCode.SUCCESS))
            {
                return false;
            }
            else
            {
                if (code != (int)ZentaRix.EReturnCode.NEED_COST)
                {
                    // The numeric code is turned into its decimal string, which is the key
                    // MessageCodeMgr looks up. Every handler in this class follows the same
                    // convention.
                    FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage(code.ToString());
                }
                return true;
            }
        }

        /// <summary>
        /// Calls ClearPet before the notice is parsed, so the pet is cleared even when parsing
        /// yields null or the code is a failure. On success only the incident sheet id is passed to
        /// HandleTreasureIncident; on failure only the code message is shown.
        /// </summary>
        static public void OnTreasureIncidentExecute(ref BitMemStream msg)
        {
            FenteDex.Singleton<TreasureMapManager>.GetInstance().ClearPet();
            ZentaRix.PBMsgExcuteTreasureMapNotice response = msg.ReadPB<ZentaRix.PBMsgExcuteTreasureMapNotice>();
            if (response == null)
            {
                return;
            }
            int iRetCode = response.ret_code;
            UInt32 sheetId = response.incident_sheet_id;
            // The sheet id and return code are logged before the branch, so failed incidents are
            // logged too.
            Common.DebugLog.Log("response.incident_sheet_id = " + sheetId + "response.ret_code = " + iRetCode);
            if (iRetCode != (int)(ZentaRix.EReturnCode.SUCCESS))
            {
                FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage(iRetCode.ToString());
            }
            else
            {
                FenteDex.Singleton<TreasureMapManager>.GetInstance().HandleTreasureIncident(sheetId);
            }
        }

        /// <summary>
        /// Forwards the sheet id and cinema order straight to HandleAdventureCinema without
        /// checking any return code.
        /// </summary>
        static public void OnAdventureBegin(ref BitMemStream msg)
        {
            ZentaRix.PBMsgActivateHappyEncountNotice response = msg.ReadPB<ZentaRix.PBMsgActivateHappyEncountNotice>();
            UInt32 sheetId = response.sheet_id;
            ZentaRix.ECinemaOrder order = response.cinema_order;
            Common.DebugLog.Log("response.sheet_id = " + sheetId + "response.order = " + order);
            FenteDex.Singleton<TreasureMapManager>.GetInstance().HandleAdventureCinema(sheetId, order);
        }

        /// <summary>
        /// Asks whether the treasure map with the given item sheet id can be searched. The answer
        /// comes back through OnSearchTreasuryResponse.
        /// </summary>
        static public void SendSearchTreasuryRequest(UInt32 sheetId)
        {
            ZentaRix.PBMsgIsSearchTreasuryRequest request = new ZentaRix.PBMsgIsSearchTreasuryRequest();
            request.item_sheet_id = sheetId;
            SendToServer(ZentaRix.EDalrotecMessageId.MSG_IsSearchTreasury_Request, request);
        }

        /// <summary>
        /// The two outcomes update TreasureMapManager differently. A failure shows the code and
        /// calls ClearCurTreasureMap to drop the map held as current. Success calls UseTreasureMap.
        /// </summary>
        static public void OnSearchTreasuryResponse(ref BitMemStream msg)
        {
            ZentaRix.PBMsgIsSearchTreasuryResponse response = msg.ReadPB<ZentaRix.PBMsgIsSearchTreasuryResponse>();
            int iRetCode = response.ret_code;
            Common.DebugLog.Log("OnSearchTreasuryResponse,response.ret_code = " + iRetCode);
            if (iRetCode != (int)ZentaRix.EReturnCode.SUCCESS)
            {
                FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage(iRetCode.ToString());
                FenteDex.Singleton<TreasureMapManager>.GetInstance().ClearCurTreasureMap();
            }
            else
            {
                FenteDex.Singleton<TreasureMapManager>.GetInstance().UseTreasureMap();
            }
        }

        /// <summary>
        /// The request object is sent with none of its fields set; only the message id carries
        /// meaning.
        /// </summary>
        static public void SendServerExcutingHappyEncountRequest()
        {
            ZentaRix.PBMsgExcutingHappyEncountRequest request = new ZentaRix.PBMsgExcutingHappyEncountRequest();
            SendToServer(ZentaRix.EDalrotecMessageId.MSG_ExcutingHappyEncount_Request, request);
        }


        /// <summary>
        /// Bound to "ITEM:REWARD". The body is empty, so the message is accepted and the stream is
        /// not read.
        /// </summary>
        void impulsePlayPickToBagFx(ref BitMemStream impluse)
        {
        }

        /// <summary>
        /// Bound to "ITEM:COMPOSE_SUCCESS". It does nothing with the stream.
        /// </summary>
        void impulseComposeSuccess(ref BitMemStream impluse)
        {

        }

        /// <summary>
        /// Bound to "ITEM_INFO:SET_BUYBACK". It does not read the payload and only raises
        /// GEUIBuybackShopFill, with no parameter.
        /// </summary>
        private void impulseSetBuyBackInfo(ref BitMemStream impluse)
        {
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEUIBuybackShopFill);
        }
        /// <summary>
        /// Both indices must be below INVENTORY_BAG__COUNT, or nothing is sent. If that count were
        /// 40, a swap from 3 to 39 goes ahead and a swap from 3 to 40 returns silently. Because the
        /// indices are ushort, negative values cannot reach the check.
        /// </summary>
        public static void SendSwapItemInBag(ushort idxFrom, ushort idxTo)
        {
            if (idxFrom >= DBNodeCount.INVENTORY_BAG__COUNT || idxTo >= DBNodeCount.INVENTORY_BAG__COUNT)
            {
                return;
            }
            // The same bag inventory is used for source and target, so this helper only reorders
            // slots within the bag.
            ushort bag = (ushort)INVENTORY.TInventory.enBag;
            SendSwapItem(bag, idxFrom, bag, idxTo);
        }
        public static void SendSwapItem(ushort invFrom, ushort idxFrom, ushort invTo, ushort idxTo)
        {
        }
        /// <summary>
        /// String-named "ITEM:POLISHSWAP". Five ushorts are written in the order invFrom, idxFrom,
        /// invTo, idxTo, quality, and that order is the wire layout. quality defaults to 1 when the
        /// caller omits it.
        /// </summary>
        public static void SendSwapPolishItem(
        ushort invFrom,
        ushort idxFrom,
        ushort invTo,
        ushort idxTo,
        ushort quality = 1)
        {
            // Reset comes first because mOutMsg is a single static buffer shared by every
            // string-named sender here. Each sender resets it before writing its own name and
            // fields.
            MsgClient.mOutMsg.Reset();
            BitMemStream outMsg = MsgClient.mOutMsg;
            // Fields are written and the buffer is pushed only when PushNameToStream succeeds;
            // when it returns false, the method ends without sending.
            if (FenteDex.Singleton<T3Network.GenericXmlMsgHeaderManager>.Instance.PushNameToStream("ITEM:POLISHSWAP", ref outMsg))
            {
                outMsg.Serial(ref invFrom);
                outMsg.Serial(ref idxFrom);
                outMsg.Serial(ref invTo);
                outMsg.Serial(ref idxTo);
                outMsg.Serial(ref quality);
                PushToServer(outMsg, false);
            }
        }
        /// <summary>
        /// Sends "ITEM:TIDY" for one inventory.
        /// </summary>
        public static void SendTidyItem(Common.TInventory inventory)
        {
            // The inventory enum is narrowed to a single byte before it is written, so only enum
            // values that fit in a byte are carried intact.
            byte inv = (byte)inventory;
            MsgClient.mOutMsg.Reset();
            BitMemStream outMsg = MsgClient.mOutMsg;
            if (FenteDex.Singleton<T3Network.GenericXmlMsgHeaderManager>.Instance.PushNameToStream("ITEM:TIDY", ref outMsg))
            {
                outMsg.Serial(ref inv);
                outMsg.Serial(ref inv);
                PushToServer(outMsg, false);
            }
        }
        /// <summary>
        /// String-named "ITEM:PICK" with a single 32-bit data-set id as its whole payload.
        /// </summary>
        public static void SendPickItem(UInt32 dataSetId)
        {
            MsgClient.mOutMsg.Reset();
            BitMemStream outMsg = MsgClient.mOutMsg;
            if (FenteDex.Singleton<T3Network.GenericXmlMsgHeaderManager>.Instance.PushNameToStream("ITEM:PICK", ref outMsg))
            {
                outMsg.Serial(ref dataSetId);
                PushToServer(outMsg, false);
            }
        }
        /// <summary>
        /// All three ids are always written, so the payload has a fixed size. Ids the caller leaves
        /// out go as 0. Example: SendPickItemEx(7) writes 7, 0, 0.
        /// </summary>
        public static void SendPickItemEx(UInt32 id0, UInt32 id1 = 0, UInt32 id2 = 0)
        {
            MsgClient.mOutMsg.Reset();
            BitMemStream outMsg = MsgClient.mOutMsg;

            if (FenteDex.Singleton<T3Network.GenericXmlMsgHeaderManager>.Instance.PushNameToStream("ITEM:PICKEX", ref outMsg))
            {
                outMsg.Serial(ref id0);
                outMsg.Serial(ref id1);
                outMsg.Serial(ref id2);
                PushToServer(outMsg, false);
            }
        }

        /// <summary>
        /// Sends the bag slot whose item should be equipped, as MSG_Equip_Request. No reply to this
        /// request is registered in this class.
        /// </summary>
        public static void SendEquip(int nBagSlot)
        {
            ZentaRix.PBMsgEquipRequest EquipRequest = new ZentaRix.PBMsgEquipRequest();
            if (EquipRequest == null)
            {
                return;
            }
            EquipRequest.slot = nBagSlot;
            SendToServer(ZentaRix.EDalrotecMessageId.MSG_Equip_Request, EquipRequest);
        }
        /// <summary>
        /// The counterpart of SendEquip. It takes an equipment slot, not a bag slot, and sends
        /// MSG_UnEquip_Request.
        /// </summary>
        public static void SendUnequip(int nEquipSlot)
        {
            ZentaRix.PBMsgUnEquipRequest EquipRequest = new ZentaRix.PBMsgUnEquipRequest();

            if (EquipRequest == null)
            {
                return;
            }

            EquipRequest.slot = nEquipSlot;

            SendToServer(ZentaRix.EDalrotecMessageId.MSG_UnEquip_Request, EquipRequest);
        }
        /// <summary>
        /// Uses the item in a slot, with a count and a free-form string parameter. The parameter is
        /// passed through as use_param without any check.
        /// </summary>
        public static void SendUseItemEx(int nSlot, int nCount, string strParam)
        {
            ZentaRix.PBMsgItemUseExRequest UseRequest = new ZentaRix.PBMsgItemUseExRequest();

            if (UseRequest == null)
            {
                return;
            }

            UseRequest.slot = nSlot;
            UseRequest.count = nCount;
            UseRequest.use_param = strParam;

            SendToServer(ZentaRix.EDalrotecMessageId.MSG_ItemUse_Request, UseRequest);
        }

        /// <summary>
        /// A variant of item use that sends an integer logic_code instead of a string; the code
        /// defaults to 0.
        /// </summary>
        public static void SendUseItemSpecial(int nSlot, int nCount, int nLogicCode = 0)
        {
            ZentaRix.PBMsgItemUseSpecialRequest UseRequest = new ZentaRix.PBMsgItemUseSpecialRequest();

            if (UseRequest == null)
            {
                return;
            }

            UseRequest.slot = nSlot;
            UseRequest.count = nCount;
            UseRequest.logic_code = nLogicCode;

            SendToServer(ZentaRix.EDalrotecMessageId.MSG_ItemUse_Special_Request, UseRequest);
        }

        /// <summary>
        /// String-named "ITEM:USE_HORN". The ushort index is written first, then the text through
        /// SerialUnicodeString, which keeps the text's characters rather than narrowing them.
        /// </summary>
        public static void SendUseHorn(ushort index, string text)
        {
            MsgClient.mOutMsg.Reset();
            BitMemStream msg = MsgClient.mOutMsg;
            if (FenteDex.Singleton<T3Network.GenericXmlMsgHeaderManager>.Instance.PushNameToStream("ITEM:USE_HORN", ref msg))
            {
                msg.Serial(ref index);
                msg.SerialUnicodeString(ref text);
                PushToServer(msg, false);
            }
        }
        /// <summary>
        /// String-named "ITEM:USE_FLOWER". It writes a ushort slot, a signed short count, and then
        /// the 64-bit target id through the dedicated SerialUInt64 writer.
        /// </summary>
        public static void SendUseFlower(ushort slot, short num, ulong shortId)
        {
            MsgClient.mOutMsg.Reset();
            BitMemStream msg = MsgClient.mOutMsg;
            if (FenteDex.Singleton<T3Network.GenericXmlMsgHeaderManager>.Instance.PushNameToStream("ITEM:USE_FLOWER", ref msg))
            {
                msg.Serial(ref slot);
                msg.Serial(ref num);
                msg.SerialUInt64(ref shortId);
                PushToServer(msg, false);
            }
        }
        /// <summary>
        /// String-named "ITEM:RENEW" with a uint slot and int days, sent without validation.
        /// SendRenewItemEx is the protobuf route, and it drops a null location or days &lt;= 0.
        /// </summary>
        public static void SendReNewItem(uint slot, int days)
        {
            MsgClient.mOutMsg.Reset();
            BitMemStream msg = MsgClient.mOutMsg;
            if (FenteDex.Singleton<T3Network.GenericXmlMsgHeaderManager>.Instance.PushNameToStream("ITEM:RENEW", ref msg))
            {
                msg.Serial(ref slot);
                msg.Serial(ref days);
                PushToServer(msg, false);
            }
        }
        /// <summary>
        /// Example: days 0 or -3 returns without sending. Days 7 for bag slot 12 sends itemSlot
        /// (bag type, 12) with days 7.
        /// </summary>
        public static void SendRenewItemEx(INVENTORY.TInvLocation tInv, int days)
        {
            if (tInv == null || days <= 0)
            {
                return;
            }

            ZentaRix.PBMsgItemReNewRequest request = new ZentaRix.PBMsgItemReNewRequest();
            ZentaRix.PBMsgSlot itemSlot = new ZentaRix.PBMsgSlot();
            itemSlot.inv_type = (int)tInv.InvType;
            itemSlot.slot = tInv.Slot;
            request.itemSlot = itemSlot;
            request.days = days;

            SendToServer(ZentaRix.EDalrotecMessageId.MSG_ItemReNew_RequestEX, request);
        }
        /// <summary>
        /// The only protobuf reply handler here that is an instance method. It raises
        /// GEHonorEquipRes with the parsed response attached, without checking it first, so
        /// listeners get the response exactly as parsed.
        /// </summary>
        public void OnRenewResponseEx(ref BitMemStream msg)
        {
            ZentaRix.PBMsgItemReNewResponse response = msg.ReadPB<ZentaRix.PBMsgItemReNewResponse>();
            ClientEvent gameEvent = FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEHonorEquipRes);
            if (gameEvent != null)
            {
                gameEvent.AddParameter(response);
            }
        }

        /// <summary>
        /// String-named "ITEM:ENCHANT" taking a byte slot and an optional byte that defaults to 0.
        /// It overloads the protobuf SendEnchantItem(TInvLocation, int) further down, and the
        /// argument types decide which one is called.
        /// </summary>
        public static void SendEnchantItem(byte activeSlot, byte optionalParam = 0)
        {
            byte _activeSlot = activeSlot, _optionalParam = optionalParam;

            MsgClient.mOutMsg.Reset();
            BitMemStream outMsg = MsgClient.mOutMsg;
            if (FenteDex.Singleton<T3Network.GenericXmlMsgHeaderManager>.Instance.PushNameToStream("ITEM:ENCHANT", ref outMsg))
            {
                outMsg.Serial(ref _activeSlot);
                outMsg.Serial(ref _optionalParam);
                PushToServer(outMsg, false);
            }
        }

        /// <summary>
        /// String-named "BOTCHAT:BUY". It writes index, quantity and shopType as ushorts, then the
        /// 32-bit sheet id, in that order.
        /// </summary>
        public static void SendBotBuy(ushort index, ushort quantity, ushort shopType, UInt32 sheetId)
        {
            MsgClient.mOutMsg.Reset();
            BitMemStream outMsg = MsgClient.mOutMsg;
            if (FenteDex.Singleton<T3Network.GenericXmlMsgHeaderManager>.Instance.PushNameToStream("BOTCHAT:BUY", ref outMsg))
            {
                outMsg.Serial(ref index);
                outMsg.Serial(ref quantity);
                outMsg.Serial(ref shopType);
                outMsg.Serial(ref sheetId);
                PushToServer(outMsg, false);
            }
        }

        /// <summary>
        /// Sends the character id and item id as two pairs of 32-bit values, each written H first
        /// and then L, in the order character then item.
        /// </summary>
        public static void SendItemInfoGet(UInt32 charIdH, UInt32 charIdL, UInt32 itIdH, UInt32 itIdL)
        {
            MsgClient.mOutMsg.Reset();
            BitMemStream outMsg = MsgClient.mOutMsg;
            if (FenteDex.Singleton<T3Network.GenericXmlMsgHeaderManager>.Instance.PushNameToStream("ITEM_INFO:GET", ref outMsg))
            {
                outMsg.Serial(ref charIdH);
                outMsg.Serial(ref charIdL);
                outMsg.Serial(ref itIdH);
                outMsg.Serial(ref itIdL);
                PushToServer(outMsg, false);
            }
        }
        /// <summary>
        /// Sends only the "ITEM_INFO:GET_BUYBACK" name header, with no fields after it.
        /// </summary>
        public static void SendBuyBackItemInfo()
        {
            MsgClient.mOutMsg.Reset();
            BitMemStream outMsg = MsgClient.mOutMsg;
            if (FenteDex.Singleton<T3Network.GenericXmlMsgHeaderManager>.Instance.PushNameToStream("ITEM_INFO:GET_BUYBACK", ref outMsg))
            {
                PushToServer(outMsg, false);
            }
        }
        /// <summary>
        /// Adds one 64-bit item id after the "ITEM_INFO:GET_BUYBACK_INFO" name.
        /// </summary>
        public static void SendBuyBackItemSpecificInfo(ulong nItemId)
        {
            MsgClient.mOutMsg.Reset();
            BitMemStream outMsg = MsgClient.mOutMsg;
            if (FenteDex.Singleton<T3Network.GenericXmlMsgHeaderManager>.Instance.PushNameToStream("ITEM_INFO:GET_BUYBACK_INFO", ref outMsg))
            {
                outMsg.SerialUInt64(ref nItemId);
                PushToServer(outMsg, false);
            }
        }
        /// <summary>
        /// 吞噬道具
        /// </summary>
        /// <param name="uInventory">吞噬道具栏位类型</param>
        /// <param name="nItemSlot">吞噬道具序号</param>
        /// <param name="sum">吞噬道具数量</param>
        public static void SendSwallowItem(ushort uInventory, int nItemSlot, UInt32 sum)
        {
            // The fields go out with three different widths, in this order: inventory as ushort,
            // slot as int and count as UInt32. The server has to read them in the same order.
            MsgClient.mOutMsg.Reset();
            BitMemStream outMsg = MsgClient.mOutMsg;
            if (FenteDex.Singleton<T3Network.GenericXmlMsgHeaderManager>.Instance.PushNameToStream("ITEM:SWALLOW_ITEM", ref outMsg))
            {
                outMsg.Serial(ref uInventory);
                outMsg.Serial(ref nItemSlot);
                outMsg.Serial(ref sum);
                PushToServer(outMsg, false);
            }

        }

        /// <summary>
        /// A null or empty list sends nothing. Null entries are skipped, and only each location's
        /// Slot is sent; InvType is not part of the request. Example: [bag slot 3, null, bag slot
        /// 7] produces slot_list [3, 7]. If every entry is null, the request still goes out with an
        /// empty slot_list.
        /// </summary>
        public static void SendDisintegrateItem(List<INVENTORY.TInvLocation> mCurrentInvList)
        {
            if (mCurrentInvList == null)
            {
                return;
            }

            if (mCurrentInvList.Count < 1)
            {
                return;
            }

            List<int> slot = new List<int>();
            for (int i = 0; i < mCurrentInvList.Count; i++)
            {
                if (mCurrentInvList[i] != null)
                {
                    slot.Add(mCurrentInvList[i].Slot);
                }
            }

            ZentaRix.PBMsgItemDisRequest msg = new ZentaRix.PBMsgItemDisRequest();
            if (msg == null || msg.slot_list == null)
            {
                return;
            }
            // The list is cleared before the collected slots are added, so the request carries
            // exactly those slots in the caller's order.
            msg.slot_list.Clear();
            msg.slot_list.AddRange(slot);
            SendToServer(ZentaRix.EDalrotecMessageId.MSG_ItemDis_Request, msg);
        }

        /// <summary>
        /// Wraps the location's inventory type and slot in a PBMsgSlot. The reply arrives in
        /// OnEvalInfoResponse, which raises GEEquipEvaInfo.
        /// </summary>
        public static void SendEvaInfoRequest(INVENTORY.TInvLocation tInv)
        {
            if (tInv == null)
            {
                return;
            }

            ZentaRix.PBMsgEvaInfoRequest msg = new ZentaRix.PBMsgEvaInfoRequest();
            if (msg == null)
            {
                return;
            }

            ZentaRix.PBMsgSlot slot = new ZentaRix.PBMsgSlot();
            slot.inv_type = (int)tInv.InvType;
            slot.slot = tInv.Slot;
            msg.slot = slot;

            SendToServer(ZentaRix.EDalrotecMessageId.MSG_EvaInfo_Request, msg);
        }
        /// <summary>
        /// oper is sent as a plain int. OnEvaluateResponse later compares the returned oper with
        /// EEvaOper to choose which event to raise.
        /// </summary>
        public static void SendEvaluateRequest(INVENTORY.TInvLocation tInv, int oper)
        {
            if (tInv == null)
            {
                return;
            }

            ZentaRix.PBMsgEvaRequest msg = new ZentaRix.PBMsgEvaRequest();

            ZentaRix.PBMsgSlot slot = new ZentaRix.PBMsgSlot();
            slot.inv_type = (int)tInv.InvType;
            slot.slot = tInv.Slot;
            msg.slot = slot;
            msg.oper = oper;

            SendToServer(ZentaRix.EDalrotecMessageId.MSG_Evaluate_Request, msg);
        }

        /// <summary>
        /// Guards the stream itself, then either shows the failure code or raises GEEquipEvaInfo
        /// with the whole response attached.
        /// </summary>
        static public void OnEvalInfoResponse(ref BitMemStream msg)
        {
            if (msg == null)
            {
                return;
            }

            ZentaRix.PBMsgEvaInfoResponse response = msg.ReadPB<ZentaRix.PBMsgEvaInfoResponse>();
            if (response.ret_code != (int)(ZentaRix.EReturnCode.SUCCESS))
            {
                FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }

            ClientEvent gameEvent = FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEEquipEvaInfo);
            if (gameEvent != null)
            {
                gameEvent.AddParameter(response);
            }
        }
        static public void OnEvaluateResponse(ref BitMemStream msg)
        {
            if (msg == null)
            {
                return;
            }

            ZentaRix.PBMsgEvaResponse response = msg.ReadPB<ZentaRix.PBMsgEvaResponse>();
            if (response.ret_code != (int)(ZentaRix.EReturnCode.SUCCESS))
            {
                FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }

            // The two branches attach different parameters. The point-decrease branch passes only
            // eva_info with enEvent_EquipPropertyUpdate, while every other oper passes the whole
            // response with GEEquipEvaResult.
            if (response.oper == (int)(ZentaRix.EEvaOper.OPER_POINT_DEC)
                )//减少锻造点是，属性重置
            {
                ClientEvent gameEvent = FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.enEvent_EquipPropertyUpdate);
                if (gameEvent != null)
                {
                    gameEvent.AddParameter(response.eva_info);
                }
            }
            else
            {
                ClientEvent gameEvent = FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEEquipEvaResult);
                if (gameEvent != null)
                {
                    gameEvent.AddParameter(response);
                }
            }
        }

        /// <summary>
        /// On success, vita_info is stored in CEquipOperateManager.m_PBMsgVitaInfo before
        /// enGEVitaInfoUpdate is raised. The event has no parameter, so listeners have to read the
        /// manager field, and the store must come first.
        /// </summary>
        static public void OnVitaInfoResponse(ref BitMemStream msg)
        {
            ZentaRix.PBMsgVitInfoResponse response = msg.ReadPB<ZentaRix.PBMsgVitInfoResponse>();
            if (response == null)
            {
                return;
            }

            if (response == null)
            {
                return;
            }

            if (response.ret_code != (int)(ZentaRix.EReturnCode.SUCCESS))
            {
                FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }

            FenteDex.Singleton<CEquipOperateManager>.GetInstance().m_PBMsgVitaInfo = response.vita_info;
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.enGEVitaInfoUpdate);
        }

        /// <summary>
        /// Stores the whole response in m_PBMsgVitResponse and then raises enGEEquipVitaResult with
        /// no parameter. No return code is checked here before the response is stored.
        /// </summary>
        static public void OnVitalizeResponse(ref BitMemStream msg)
        {
            ZentaRix.PBMsgVitResponse response = msg.ReadPB<ZentaRix.PBMsgVitResponse>();
            if (response == null)
            {
                return;
            }

            FenteDex.Singleton<CEquipOperateManager>.GetInstance().m_PBMsgVitResponse = response;
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.enGEEquipVitaResult);
        }

        /// <summary>
        /// 物品分解
        /// </summary>
        /// <param name="msg"></param>
        public static void OnItemDisResponse(ref BitMemStream msg)
        {
            // Disintegration reply. On success the whole response travels with enGEItemDisRet; on
            // failure only the code message is shown.
            ZentaRix.PBMsgItemDisResponse response = msg.ReadPB<ZentaRix.PBMsgItemDisResponse>();
            if (response == null)
            {
                return;
            }

            if (response.ret_code != (int)(ZentaRix.EReturnCode.SUCCESS))
            {
                FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }

            ClientEvent gameEvent = FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.enGEItemDisRet);
            if (gameEvent != null)
            {
                gameEvent.AddParameter(response);
            }
        }

        /// <summary>
        /// Hands the money notice to MoneyManger.UpdateCharMoney as parsed, with no checks in
        /// between.
        /// </summary>
        public static void OnUpdateCharMoney(ref BitMemStream msg)
        {
            ZentaRix.PBMsgUpdateCharMoneyNotice response = msg.ReadPB<ZentaRix.PBMsgUpdateCharMoneyNotice>();
            FenteDex.Singleton<FenteDex.MoneyManger>.GetInstance().UpdateCharMoney(response);
        }

        /// <summary>
        /// Bound to MSG_JusticeInfo_Notice. A parsed notice is passed to UpdateZhengXieProperty; a
        /// null parse is dropped.
        /// </summary>
        public static void OnUpdateZhengXie(ref BitMemStream msg)
        {
            ZentaRix.PBMsgJusticeInfoNotice response = msg.ReadPB<ZentaRix.PBMsgJusticeInfoNotice>();
            if (response == null)
            {
                return;
            }
            FenteDex.Singleton<FenteDex.MoneyManger>.GetInstance().UpdateZhengXieProperty(response);
        }

        /// <summary>
        /// 物品栏格子数量更新
        /// </summary>
        /// <param name="msg"></param>
        public static void OnItemSlotInform(ref BitMemStream msg)
        {
            // Passes the slot-count inform straight to PlayerInvManager.OnSlotInform.
            ZentaRix.PBMsgSlotInform response = msg.ReadPB<ZentaRix.PBMsgSlotInform>();
            FenteDex.Singleton<PlayerInvManager>.GetInstance().OnSlotInform(response);
        }

        /// <summary>
        /// Reply to SendComposeInfoRequest. On success the response is attached to GEComposeInfo.
        /// </summary>
        public static void OnCombineInfoResponse(ref BitMemStream msg)
        {
            ZentaRix.PBMsgCombineInfoResponse response = msg.ReadPB<ZentaRix.PBMsgCombineInfoResponse>();
            if (response == null)
            {
                return;
            }

            if (response.ret_code != (int)(ZentaRix.EReturnCode.SUCCESS))
            {
                FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }

            ClientEvent gameEvent = FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEComposeInfo);
            if (gameEvent != null)
            {
                gameEvent.AddParameter(response);
            }
        }

        /// <summary>
        /// Both the designer location and the legacy location are required; if either is null,
        /// nothing is sent. Each location becomes its own PBMsgSlot built from its inventory type
        /// and slot.
        /// </summary>
        public static void SendComposeInfoRequest(INVENTORY.TInvLocation designerSlot, INVENTORY.TInvLocation legacySlot)
        {
            if (designerSlot == null || legacySlot == null)
            {
                return;
            }

            ZentaRix.PBMsgCombineInfoRequest response = new ZentaRix.PBMsgCombineInfoRequest();
            ZentaRix.PBMsgSlot designerSlotPB = new ZentaRix.PBMsgSlot();
            designerSlotPB.inv_type = (int)designerSlot.InvType;
            designerSlotPB.slot = designerSlot.Slot;
            response.designer_slot = designerSlotPB;

            ZentaRix.PBMsgSlot legacySlotPB = new ZentaRix.PBMsgSlot();
            legacySlotPB.inv_type = (int)legacySlot.InvType;
            legacySlotPB.slot = legacySlot.Slot;
            response.legacy_slot = legacySlotPB;

            SendToServer(ZentaRix.EDalrotecMessageId.MSG_CombineInfo_Request, response);
        }

        /// <summary>
        /// Reply to SendComponse. On success the response is attached to GEComposeSuccess.
        /// </summary>
        public static void OnCombineResponse(ref BitMemStream msg)
        {
            ZentaRix.PBMsgCombineResponse response = msg.ReadPB<ZentaRix.PBMsgCombineResponse>();
            if (response == null)
            {
                return;
            }

            if (response.ret_code != (int)(ZentaRix.EReturnCode.SUCCESS))
            {
                FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }

            ClientEvent gameEvent = FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEComposeSuccess);
            if (gameEvent != null)
            {
                gameEvent.AddParameter(response);
            }
        }

        /// <summary>
        /// Both locations are required, as in SendComposeInfoRequest. The three flags are
        /// translated before they are sent.
        /// </summary>
        public static void SendComponse(INVENTORY.TInvLocation designerSlot, INVENTORY.TInvLocation legacySlot, bool legacyState, bool IsBinded, bool IsCostItem)
        {
            if (designerSlot == null || legacySlot == null)
            {
                return;
            }
            ZentaRix.PBMsgCombineRequest response = new ZentaRix.PBMsgCombineRequest();
            ZentaRix.PBMsgSlot designerSlotPB = new ZentaRix.PBMsgSlot();
            designerSlotPB.inv_type = (int)designerSlot.InvType;
            designerSlotPB.slot = designerSlot.Slot;
            response.designer_slot = designerSlotPB;

            ZentaRix.PBMsgSlot legacySlotPB = new ZentaRix.PBMsgSlot();
            legacySlotPB.inv_type = (int)legacySlot.InvType;
            legacySlotPB.slot = legacySlot.Slot;
            response.legacy_slot = legacySlotPB;

            // is_bind carries the inverse of IsBinded, while is_cost is copied unchanged. Example:
            // IsBinded true with IsCostItem false sends is_bind false and is_cost false.
            response.is_bind = !IsBinded;
            response.is_cost = IsCostItem;
            // The boolean is mapped onto the ELegacyState enum: true sends STATE_LEGACY and false
            // sends STATE_RIGHT.
            if (legacyState)
            {
                response.legacy_state = (int)(ZentaRix.ELegacyState.STATE_LEGACY);
            }
            else
            {
                response.legacy_state = (int)(ZentaRix.ELegacyState.STATE_RIGHT);
            }

            SendToServer(ZentaRix.EDalrotecMessageId.MSG_Combine_Request, response);
        }


        /// <summary>
        /// Sends the old and new item locations as separate PBMsgSlot values. A null location on
        /// either side sends nothing.
        /// </summary>
        public static void SendLegacyRequest(INVENTORY.TInvLocation oldInvLoc, INVENTORY.TInvLocation newInvLoc)
        {
            if (oldInvLoc == null || newInvLoc == null)
            {
                return;
            }

            ZentaRix.PBMsgSlot oldSlot = new ZentaRix.PBMsgSlot();
            oldSlot.inv_type = (int)oldInvLoc.InvType;
            oldSlot.slot = oldInvLoc.Slot;

            ZentaRix.PBMsgSlot newSlot = new ZentaRix.PBMsgSlot();
            newSlot.inv_type = (int)newInvLoc.InvType;
            newSlot.slot = newInvLoc.Slot;

            if (oldSlot == null || newSlot == null)
            {
                return;
            }

            ZentaRix.PBMsgLegacyRequest request = new ZentaRix.PBMsgLegacyRequest();

            request.old_item = oldSlot;
            request.new_item = newSlot;

            if (request == null)
            {
                return;
            }

            SendToServer(ZentaRix.EDalrotecMessageId.MSG_Legacy_Request, request);
        }

        /// <summary>
        /// Raises enGEItemLegacyRet with the response attached, without checking its return code
        /// here.
        /// </summary>
        static public void OnItemLegacyResponse(ref BitMemStream msg)
        {
            ZentaRix.PBMsgLegacyResponse response = msg.ReadPB<ZentaRix.PBMsgLegacyResponse>();
            ClientEvent gameEvent = FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.enGEItemLegacyRet);
            if (gameEvent != null)
            {
                gameEvent.AddParameter(response);
            }
        }


        /// <summary>
        /// Asks for the enchant info of one item location. The reply goes to OnItemEchInfoResponse.
        /// </summary>
        public static void SendEnchantInfoItem(INVENTORY.TInvLocation invLocation)
        {
            if (invLocation == null)
            {
                return;
            }

            ZentaRix.PBMsgSlot slot = new ZentaRix.PBMsgSlot();
            if (slot == null)
            {
                return;
            }
            slot.inv_type = (int)invLocation.InvType;
            slot.slot = invLocation.Slot;

            ZentaRix.PBMsgEchInfoRequest request = new ZentaRix.PBMsgEchInfoRequest();
            request.slot = slot;

            if (request == null)
            {
                return;
            }
            SendToServer(ZentaRix.EDalrotecMessageId.MSG_EchInfo_Request, request);
        }

        /// <summary>
        /// Like the legacy reply, it forwards the response through enGEItemEchInfoRet without
        /// checking a return code here.
        /// </summary>
        static public void OnItemEchInfoResponse(ref BitMemStream msg)
        {
            ZentaRix.PBMsgEchInfoResponse response = msg.ReadPB<ZentaRix.PBMsgEchInfoResponse>();
            ClientEvent gameEvent = FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.enGEItemEchInfoRet);
            if (gameEvent != null)
            {
                gameEvent.AddParameter(response);
            }
        }


        /// <summary>
        /// The protobuf enchant request. It sends the item location and the operation code as oper
        /// to MSG_Enchant_Request.
        /// </summary>
        public static void SendEnchantItem(INVENTORY.TInvLocation invLocation, int operation)
        {
            if (invLocation == null)
            {
                return;
            }

            ZentaRix.PBMsgSlot slot = new ZentaRix.PBMsgSlot();
            slot.inv_type = (int)invLocation.InvType;
            slot.slot = invLocation.Slot;

            if (slot == null)
            {
                return;
            }

            ZentaRix.PBMsgEchRequest request = new ZentaRix.PBMsgEchRequest();
            request.slot = slot;
            request.oper = operation;

            if (request == null)
            {
                return;
            }

            SendToServer(ZentaRix.EDalrotecMessageId.MSG_Enchant_Request, request);
        }

        /// <summary>
        /// Raises enGEItemEchRet with the parsed response, without checking a return code here.
        /// </summary>
        static public void OnItemEchResponse(ref BitMemStream msg)
        {

            ZentaRix.PBMsgEchResponse response = msg.ReadPB<ZentaRix.PBMsgEchResponse>();
            ClientEvent gameEvent = FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.enGEItemEchRet);
            if (gameEvent != null)
            {
                gameEvent.AddParameter(response);
            }
        }


        /// <summary>
        /// Single enchant of one type on one item. The reply, OnItemEchOneReaponse, checks the
        /// return code before raising enGEItemEchOneRet.
        /// </summary>
        public static void SendSingleEnchant(INVENTORY.TInvLocation invLocation, int echType)
        {
            if (invLocation == null)
            {
                return;
            }

            ZentaRix.PBMsgSlot slot = new ZentaRix.PBMsgSlot();
            if (slot == null)
            {
                return;
            }
            slot.inv_type = (int)invLocation.InvType;
            slot.slot = invLocation.Slot;

            ZentaRix.PBMsgEchOneRequest request = new ZentaRix.PBMsgEchOneRequest();
            if (request == null)
            {
                return;
            }

            request.item_slot = slot;
            request.ech_type = echType;

            SendToServer(ZentaRix.EDalrotecMessageId.MSG_EchOne_Request, request);
        }

        /// <summary>
        /// Shows the failure code, or on success attaches the response to enGEItemEchOneRet.
        /// </summary>
        static public void OnItemEchOneReaponse(ref BitMemStream msg)
        {
            ZentaRix.PBMsgEchOneResponse response = msg.ReadPB<ZentaRix.PBMsgEchOneResponse>();
            if (response == null)
            {
                return;
            }

            if (response.ret_code != (int)(ZentaRix.EReturnCode.SUCCESS))
            {
                FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }

            ClientEvent gameEvent = FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.enGEItemEchOneRet);
            if (gameEvent != null)
            {
                gameEvent.AddParameter(response);
            }
        }


        /// <summary>
        /// Material combine request. Unlike SendComponse, is_bind is passed through as given, not
        /// inverted. combine_count is sent without a range check.
        /// </summary>
        public static void SendComposePropRequest(INVENTORY.TInvLocation invLocation, int combine_count, bool is_bind)
        {
            if (invLocation == null)
            {
                return;
            }

            ZentaRix.PBMsgSlot slot = new ZentaRix.PBMsgSlot();
            if (slot == null)
            {
                return;
            }
            slot.inv_type = (int)invLocation.InvType;
            slot.slot = invLocation.Slot;

            ZentaRix.PBMsgMatComRequest request = new ZentaRix.PBMsgMatComRequest();
            if (request == null)
            {
                return;
            }

            request.designer_slot = slot;
            request.combine_count = combine_count;
            request.is_bind = is_bind;

            SendToServer(ZentaRix.EDalrotecMessageId.MSG_MatComb_Request, request);
        }


        /// <summary>
        /// Reply to SendComposePropRequest. On success the response is attached to
        /// enGEItemPropComRet.
        /// </summary>
        static public void OnItemComposePropReaponse(ref BitMemStream msg)
        {
            ZentaRix.PBMsgMatComResponse response = msg.ReadPB<ZentaRix.PBMsgMatComResponse>();
            if (response == null)
            {
                return;
            }

            if (response.ret_code != (int)(ZentaRix.EReturnCode.SUCCESS))
            {
                FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }

            ClientEvent gameEvent = FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.enGEItemPropComRet);
            if (gameEvent != null)
            {
                gameEvent.AddParameter(response);
            }
        }

        //请求物品信息
        public static void SendItemRequest(ulong charId, int nQueID, List<INVENTORY.TInvLocation> sSlotList, UInt32 gatewayId)
        {
            // A null or empty list sends nothing. Null entries are skipped, so slot_list can be
            // shorter than sSlotList. nQueID goes out as seq_id next to the character id and
            // gateway id.
            if (sSlotList == null || sSlotList.Count <= 0)
            {
                return;
            }

            ZentaRix.PBMsgItemRequest sMsg = new ZentaRix.PBMsgItemRequest();
            sMsg.char_id = charId;
            sMsg.seq_id = nQueID;
            int nCount = sSlotList.Count;
            for (int i = 0; i < nCount; i++)
            {
                INVENTORY.TInvLocation tEquInv = sSlotList[i];
                if (tEquInv == null)
                {
                    continue;
                }

                ZentaRix.PBMsgSlot slot = new ZentaRix.PBMsgSlot();
                slot.inv_type = (int)tEquInv.InvType;
                slot.slot = tEquInv.Slot;
                sMsg.slot_list.Add(slot);
            }

            sMsg.gatewayid = gatewayId;

            SendToServer(ZentaRix.EDalrotecMessageId.MSG_Item_Request, sMsg);
        }

        public static void SendTwoCharItemRequest(int tQueneID, List<ulong> charIDList, INVENTORY.TInvLocation tInv)
        {
            // Needs at least one character id and a non-null location; otherwise nothing is sent.
            if (charIDList == null || charIDList.Count < 1 || tInv == null)
            {
                return;
            }

            ZentaRix.PBMsgItemRequestEX request = new ZentaRix.PBMsgItemRequestEX();

            request.seq_id = tQueneID;

            // i holds the count and j walks the list. One PBMsgSlotEX is added per character id,
            // and every entry uses the same inventory type and slot. Example: ids [A, B] with bag
            // slot 5 give the entries (A, bag, 5) and (B, bag, 5).
            for (int i = charIDList.Count, j = 0; j < i; j++)
            {
                ulong charId = charIDList[j];

                ZentaRix.PBMsgSlotEX msgSlotEx = new ZentaRix.PBMsgSlotEX();
                msgSlotEx.char_id = charId;
                msgSlotEx.inv_type = (int)(tInv.InvType);
                msgSlotEx.slot = tInv.Slot;

                request.slot_list.Add(msgSlotEx);
            }
            
            SendToServer(ZentaRix.EDalrotecMessageId.MSG_Item_RequestEX, request);
        }

        /// <summary>
        /// Reads the same PBMsgItemInfoResponse type as OnItemResponse. Here, though, it goes
        /// unchecked to the GETwoCharItemResponse event instead of PlayerInvManager.
        /// </summary>
        public static void OnTwoCharItemResponse(ref BitMemStream msg)
        {
            ZentaRix.PBMsgItemInfoResponse response = msg.ReadPB<ZentaRix.PBMsgItemInfoResponse>();
            ClientEvent gameEvent = FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GETwoCharItemResponse);
            if (gameEvent != null)
            {
                gameEvent.AddParameter(response);
            }
        }

        //出售道具
        public static void SendSellItem(List<ZentaRix.PBMsgSlotQuantity> slotList)
        {
            // A null or empty list sends nothing. Entries are appended in the caller's order with
            // no filtering.
            if (slotList == null || slotList.Count <= 0)
            {
                return;
            }

            ZentaRix.PBMsgSellRequest sMsg = new ZentaRix.PBMsgSellRequest();

            if (sMsg == null || sMsg.slot_list == null)
            {
                return;
            }

            sMsg.slot_list.AddRange(slotList);

            SendToServer(ZentaRix.EDalrotecMessageId.MSG_ItemSell_Request, sMsg);
        }

        /// <summary>
        /// 装备仙灵信息请求
        /// </summary>
        /// <param name="tLoc"></param>
        public static void SendVitaInfo(INVENTORY.TInvLocation tLoc)
        {
            // A null location sends nothing. The reply is handled by OnVitaInfoResponse.
            if (tLoc == null)
            {
                return;
            }

            ZentaRix.PBMsgVitInfoRequest request = new ZentaRix.PBMsgVitInfoRequest();
            if (request == null)
            {
                return;
            }

            ZentaRix.PBMsgSlot slot = new ZentaRix.PBMsgSlot();
            slot.inv_type = (int)tLoc.InvType;
            slot.slot = tLoc.Slot;
            request.slot = slot;

            SendToServer(ZentaRix.EDalrotecMessageId.MSG_VitaInfo_Request, request);
        }
        /// <summary>
        /// 装备仙灵升级
        /// </summary>
        public static void SendVitalize(INVENTORY.TInvLocation tLoc, int nSoulLevel)
        {
            // Level 0 is accepted and negative levels are dropped. The level is sent in the
            // vit_slot field, next to the item slot.
            if (tLoc == null || nSoulLevel < 0)
            {
                return;
            }

            ZentaRix.PBMsgVitRequest request = new ZentaRix.PBMsgVitRequest();
            if (request == null)
            {
                return;
            }

            ZentaRix.PBMsgSlot slot = new ZentaRix.PBMsgSlot();
            slot.inv_type = (int)tLoc.InvType;
            slot.slot = tLoc.Slot;

            request.item_slot = slot;
            request.vit_slot = nSoulLevel;

            SendToServer(ZentaRix.EDalrotecMessageId.MSG_Vita_Request, request);
        }

        /// <summary>
        /// 物品属性查询回复
        /// </summary>
        /// <param name="msg"></param>
        public static void OnItemResponse(ref BitMemStream msg)
        {
            // The only success path hands the response to PlayerInvManager.OnMsgItemInfo. A
            // failure shows the code and stops there.
            ZentaRix.PBMsgItemInfoResponse response = msg.ReadPB<ZentaRix.PBMsgItemInfoResponse>();
            if (response == null)
            {
                return;
            }

            if (response.ret_code != (int)(ZentaRix.EReturnCode.SUCCESS))
            {
                FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }

            FenteDex.Singleton<PlayerInvManager>.GetInstance().OnMsgItemInfo(response);
        }

        /// <summary>
        /// This handler and the inventory handlers after it (add, gift open, remove, move, bag
        /// expand) pass the parsed message straight to a PlayerInvManager method. None of them
        /// checks a return code in this class.
        /// </summary>
        public static void OnInvResponse(ref BitMemStream msg)
        {
            ZentaRix.PBMsgInvInfoInform response = msg.ReadPB<ZentaRix.PBMsgInvInfoInform>();
            FenteDex.Singleton<PlayerInvManager>.GetInstance().OnMsgPlayerInvInfo(response);
        }

        // 物品添加
        public static void OnItemAdd(ref BitMemStream msg)
        {
            ZentaRix.PBMsgItemAddInform response = msg.ReadPB<ZentaRix.PBMsgItemAddInform>();
            FenteDex.Singleton<PlayerInvManager>.GetInstance().OnMsgItemAdd(response);
        }

        // 打开礼盒道具信息
        public static void OnGiftItemOpen(ref BitMemStream msg)
        {
            ZentaRix.PBMsgOpenGiftNotice response = msg.ReadPB<ZentaRix.PBMsgOpenGiftNotice>();
            FenteDex.Singleton<PlayerInvManager>.GetInstance().OpenGiftInfoSelectPanel(response);
        }

        // 物品移除
        public static void OnItemRemove(ref BitMemStream msg)
        {
            ZentaRix.PBMsgItemRemoveInform response = msg.ReadPB<ZentaRix.PBMsgItemRemoveInform>();
            FenteDex.Singleton<PlayerInvManager>.GetInstance().OnMsgItemRemove(response);
        }

        // 物品移动
        public static void OnItemMove(ref BitMemStream msg)
        {
            ZentaRix.PBMsgItemMoveInform response = msg.ReadPB<ZentaRix.PBMsgItemMoveInform>();
            FenteDex.Singleton<PlayerInvManager>.GetInstance().OnMsgItemMove(response);
        }

        // 背包扩展
        public static void OnBagExpandResponse(ref BitMemStream msg)
        {
            ZentaRix.PBMsgExternBagResponse response = msg.ReadPB<ZentaRix.PBMsgExternBagResponse>();
            FenteDex.Singleton<PlayerInvManager>.GetInstance().OnBagExpandResponse(response);
        }

        /// <summary>
        /// The bag type defaults to enBag and is sent as an int next to the destination slot. The
        /// reply is handled by OnBagExpandResponse.
        /// </summary>
        public static void BagExpandRequest(int nDestSlot, INVENTORY.TInventory type = INVENTORY.TInventory.enBag)
        {
            ZentaRix.PBMsgExternBagRequest request = new ZentaRix.PBMsgExternBagRequest();
            request.dest_slot = nDestSlot;
            request.bag_type = (int)type;
            SendToServer(ZentaRix.EDalrotecMessageId.MSG_ExtenBag_Request, request);
        }

        //发送请求消耗耐久资源列表
        public static void SendItemEnduranceCostRequest(List<ZentaRix.PBMsgItemEnduranceCost> list)
        {
            // The caller's list becomes slot_list unchanged. OnItemEnduranceCostResponse later
            // refreshes CEquipFixManager's cost list.
            ZentaRix.PBMsgItemEnduranceCostRequest request = new ZentaRix.PBMsgItemEnduranceCostRequest();
            request.slot_list = list;
            SendToServer(ZentaRix.EDalrotecMessageId.MSG_ItemEndurance_Cost_Request, request);
        }

        /// <summary>
        /// bSucceed starts false, so a null parse counts as a failure. RefreshCostList runs only
        /// when the code is SUCCESS.
        /// </summary>
        public static void OnItemEnduranceCostResponse(ref BitMemStream msg)
        {
            ZentaRix.PBMsgItemEnduranceCostResponse response = msg.ReadPB<ZentaRix.PBMsgItemEnduranceCostResponse>();
            bool bSucceed = false;
            if (response != null)
            {
                bSucceed = !ShowErrorMsgIfErrorCode(response.ret_code);
            }
            if (bSucceed)
            {
                FenteDex.Singleton<CEquipFixManager>.GetInstance().RefreshCostList(response.cost_list);
            }

        }

        //发送物品普通修理请求
        public static void SendItemEnduranceNormalRequest(int slot, int bag_type)
        {
            // A normal single-item repair, identified by slot and bag type. The reply goes through
            // OnItemEnduranceNormalResponse.
            ZentaRix.PBMsgItemEnduranceRequest request = new ZentaRix.PBMsgItemEnduranceRequest();
            request.slot = slot;
            request.bag_type = bag_type;
            SendToServer(ZentaRix.EDalrotecMessageId.MSG_ItemEnduranceNormal_Request, request);
        }

        /// <summary>
        /// Shared by the normal and Xianfu single-repair replies. It takes the stream without ref
        /// because it only reads from it. On success it updates that slot's current endurance
        /// through RefreshCurEnduranceCostInfo.
        /// </summary>
        public static void OnItemEnduranceResult(BitMemStream msg)
        {
            ZentaRix.PBMsgItemEnduranceResponse response = msg.ReadPB<ZentaRix.PBMsgItemEnduranceResponse>();
            bool bSucceed = false;
            if (response != null)
            {
                bSucceed = !ShowErrorMsgIfErrorCode(response.ret_code);
            }

            if (bSucceed)
            {
                FenteDex.Singleton<CEquipFixManager>.GetInstance().RefreshCurEnduranceCostInfo(response.slot, response.endurance);
            }
        }

        /// <summary>
        /// Shared by both batch-repair replies. ShowErrorMsgIfErrorCode shows any failure message.
        /// The loop below runs over every non-null entry in endurance_item_list whatever the code,
        /// and refreshes each one by slot and endurance.
        /// </summary>
        public static void OnAllItemEnduranceResult(BitMemStream msg)
        {
            ZentaRix.PBMsgAllItemEnduranceResponse response = msg.ReadPB<ZentaRix.PBMsgAllItemEnduranceResponse>();
            if (response == null)
            {
                return;
            }

            bool bSucceed = !ShowErrorMsgIfErrorCode(response.ret_code);

            if (response.endurance_item_list != null)
            {
                for (int i = 0; i < response.endurance_item_list.Count; i++)
                {
                    ZentaRix.PBMsgEnduranceItem enduranceItem = response.endurance_item_list[i];
                    if (enduranceItem == null)
                    {
                        continue;
                    }

                    FenteDex.Singleton<CEquipFixManager>.GetInstance().RefreshCurEnduranceCostInfo(enduranceItem.slot, enduranceItem.endurance);
                }
            }
        }

        //发送物品普通修理回应
        public static void OnItemEnduranceNormalResponse(ref BitMemStream msg)
        {
            // Normal and Xianfu single repairs share one reply format, so this handler only
            // delegates.
            OnItemEnduranceResult(msg);
        }

        //发送物品仙眼修理请求
        public static void SendItemEnduranceXianfuRequest(int slot, int bag_type)
        {
            // Has the same shape as the normal repair request; only the message id differs.
            ZentaRix.PBMsgItemEnduranceRequest request = new ZentaRix.PBMsgItemEnduranceRequest();
            request.slot = slot;
            request.bag_type = bag_type;
            SendToServer(ZentaRix.EDalrotecMessageId.MSG_ItemEnduranceXianfu_Request, request);
        }

        //物品仙眼修理回应
        public static void OnItemEnduranceXianfuResponse(ref BitMemStream msg)
        {
            OnItemEnduranceResult(msg);
        }

        //发送物品耐久度重置请求
        public static void SendItemEnduranceResetRequest(int slot, int bag_type, int sheet_id, int consume_num)
        {
            // The slot goes into the equip_slot field, along with the bag type, the sheet id of
            // the consumed item and how many are consumed.
            ZentaRix.PBMsgItemEnduranceMaxRequest request = new ZentaRix.PBMsgItemEnduranceMaxRequest();
            request.equip_slot = slot;
            request.bag_type = bag_type;
            request.sheet_id = sheet_id;
            request.consume_num = consume_num;
            SendToServer(ZentaRix.EDalrotecMessageId.MSG_ItemEnduranceReset_Request, request);
        }

        //发送物品耐久度重置回应
        public static void OnItemEnduranceResetResponse(ref BitMemStream msg)
        {
            // On success, passes four values to RefreshEnduranceRecoverValue: the slot, the
            // current and max endurance, and the endurance after the reset.
            ZentaRix.PBMsgItemEnduranceMaxResponse response = msg.ReadPB<ZentaRix.PBMsgItemEnduranceMaxResponse>();
            bool bSucceed = false;
            if (response != null)
            {
                bSucceed = !ShowErrorMsgIfErrorCode(response.ret_code);
            }

            if (bSucceed)
            {
                int slot = response.slot;
                int cur_endurance = response.cur_endurance;
                int max_endurance = response.max_endurance;
                int after_endurance = response.after_endurance;
                FenteDex.Singleton<CEquipFixManager>.GetInstance().RefreshEnduranceRecoverValue(slot, cur_endurance, max_endurance, after_endurance);
            }
        }

        //物品耐久度通知
        public static void OnItemEnduranceNotice(ref BitMemStream msg)
        {
            // The notice for all items' endurance is forwarded whole to RefreshItemEnduranceInfo.
            ZentaRix.PBMsgAllItemEnduranceNotice response = msg.ReadPB<ZentaRix.PBMsgAllItemEnduranceNotice>();
            FenteDex.Singleton<CEquipFixManager>.GetInstance().RefreshItemEnduranceInfo(response);
        }

        //发送物品普通批量修理请求
        public static void SendAllItemEnduranceNormalRequest()
        {
            // A batch repair request that is sent with none of its fields set. Only the message id
            // tells normal from Xianfu.
            ZentaRix.PBMsgAllItemEnduranceRequest request = new ZentaRix.PBMsgAllItemEnduranceRequest();
            SendToServer(ZentaRix.EDalrotecMessageId.MSG_AllItemEnduranceNormal_Request, request);
        }

        //发送物品仙眼批量修理请求
        public static void SendAllItemEnduranceXianfuRequest()
        {
            ZentaRix.PBMsgAllItemEnduranceRequest request = new ZentaRix.PBMsgAllItemEnduranceRequest();
            SendToServer(ZentaRix.EDalrotecMessageId.MSG_AllItemEnduranceXianfu_Request, request);
        }
        //发送物品仙眼批量修理请求回应
        public static void OnAllItemEnduranceXianfuResponse(ref BitMemStream msg)
        {
            // Both batch replies share OnAllItemEnduranceResult.
            OnAllItemEnduranceResult(msg);
        }
        //发送物品普通批量修理请求回应
        public static void OnAllItemEnduranceNormalResponse(ref BitMemStream msg)
        {
            OnAllItemEnduranceResult(msg);
        }

        //镶嵌符文到装备
        public static void SendEquipRuneMountRequest(int slot, int bag_type, int mount_slot, int rune_slot)
        {
            // Identifies the equipment by slot and bag type. mount_slot is the target socket and
            // rune_slot is the rune's position.
            ZentaRix.PBMsgEquipRuneMountRequest request = new ZentaRix.PBMsgEquipRuneMountRequest();
            request.equip_slot = slot;
            request.bag_type = bag_type;
            request.mount_slot = mount_slot;
            request.rune_slot = rune_slot;
            SendToServer(ZentaRix.EDalrotecMessageId.MSG_EquipRune_Mount_Request, request);
        }

        //镶嵌符文到装备回应
        public static void OnEquipRuneMountResponse(ref BitMemStream msg)
        {
            // On success, shows a fixed text key instead of a numeric code and raises
            // GEEquipRuneMountResponse with no parameter.
            ZentaRix.PBMsgEquipRuneMountResponse response = msg.ReadPB<ZentaRix.PBMsgEquipRuneMountResponse>();
            if (response == null)
            {
                return;
            }

            if (response.ret_code != (int)(ZentaRix.EReturnCode.SUCCESS))
            {
                FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }

            //显示符文镶嵌成功
            FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("EquipRuneFillSuccess");

            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEEquipRuneMountResponse);
        }

        //取下镶嵌在装备上的符文
        public static void SendEquipRuneUnmountRequest(int slot, int bag_type, int unmount_slot)
        {
            ZentaRix.PBMsgEquipRuneUnmountRequest request = new ZentaRix.PBMsgEquipRuneUnmountRequest();
            request.equip_slot = slot;
            request.bag_type = bag_type;
            request.unmount_slot = unmount_slot;
            SendToServer(ZentaRix.EDalrotecMessageId.MSG_EquipRune_Unmount_Request, request);
        }

        //取下镶嵌在装备上的符文
        public static void OnEquipRuneUnmountResponse(ref BitMemStream msg)
        {
            // On success, rune group data is removed for rune_sheet only when bag_type is enBag.
            // For any other bag type, only the message and the event follow.
            ZentaRix.PBMsgEquipRuneUnmountResponse response = msg.ReadPB<ZentaRix.PBMsgEquipRuneUnmountResponse>();
            if (response == null)
            {
                return;
            }

            if (response.ret_code != (int)(ZentaRix.EReturnCode.SUCCESS))
            {
                FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }

            //显示符文取出成功
            FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("EquipRuneOutSuccess");

            if (response.bag_type == (int)INVENTORY.TInventory.enBag)
            {
                FenteDex.Singleton<CEquipRuneManager>.GetInstance().RemoveEquipRuneGroupData(response.rune_sheet);
            }

            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEEquipRuneUnmountResponse);
        }

        //将两个符文融合
        public static void SendEquipRuneTransferRequest(int main_slot, int second_slot)
        {
            // Sends the positions of the main rune and the second rune to be fused.
            ZentaRix.PBMsgEquipRuneTransferRequest request = new ZentaRix.PBMsgEquipRuneTransferRequest();
            request.main_slot = main_slot;
            request.second_slot = second_slot;
            SendToServer(ZentaRix.EDalrotecMessageId.MSG_EquipRune_Transfer_Request, request);
        }

        /// <summary>
        /// On success, the event carries only result_rune, not the whole response.
        /// </summary>
        public static void OnEquipRuneTransferResponse(ref BitMemStream msg)
        {
            ZentaRix.PBMsgEquipRuneTransferResponse response = msg.ReadPB<ZentaRix.PBMsgEquipRuneTransferResponse>();
            if (response == null)
            {
                return;
            }

            if (response.ret_code != (int)(ZentaRix.EReturnCode.SUCCESS))
            {
                FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }

            //显示符文合成成功
            FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("EquipRuneChangeSuccess");

            ClientEvent gameEvent = FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEEquipRuneTransferResponse);
            if (gameEvent != null)
            {
                gameEvent.AddParameter(response.result_rune);
            }
        }

        //激活装备符文栏
        public static void SendEquipRuneOpenSlotRequest(int bag_type, int equip_slot, int open_slot)
        {
            // Opens one rune socket, open_slot, on the equipment at the given bag type and slot.
            ZentaRix.PBMsgEquipRuneOpenSlotRequest request = new ZentaRix.PBMsgEquipRuneOpenSlotRequest();
            request.bag_type = bag_type;
            request.equip_slot = equip_slot;
            request.open_slot = open_slot;
            SendToServer(ZentaRix.EDalrotecMessageId.MSG_EquipRune_OpenSlot_Request, request);
        }

        //激活装备符文栏回应
        public static void OnEquipRuneOpenSlotResponse(ref BitMemStream msg)
        {
            ZentaRix.PBMsgEquipRuneOpenSlotResponse response = msg.ReadPB<ZentaRix.PBMsgEquipRuneOpenSlotResponse>();
            if (response == null)
            {
                return;
            }

            if (response.ret_code != (int)(ZentaRix.EReturnCode.SUCCESS))
            {
                FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }

            //显示符文栏激活成功
            FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("EquipRuneOpenSuccess");

            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEEquipRuneOpenSlotResponse);
        }

        //寄售道具到背包中
        public static void SendRepRecvFromBagRequest(int rep_cell, int bag_slot)
        {
            // Sends the Rep cell and the bag slot as two separate fields.
            ZentaRix.PBRepRecvFromBagRequest request = new ZentaRix.PBRepRecvFromBagRequest();
            request.bag_slot = bag_slot;
            request.rep_cell = rep_cell;
            SendToServer(ZentaRix.EDalrotecMessageId.MSG_Rep_RecvFromBag_Request, request);
        }

        //寄售道具到背包中
        public static void OnMessageRepRecvFromBagResponse(ref BitMemStream msg)
        {
            // Failure shows the code. Success does nothing further in this handler.
            ZentaRix.PBRepRecvFromBagResponse response = msg.ReadPB<ZentaRix.PBRepRecvFromBagResponse>();
            if (response == null)
            {
                return;
            }
            if (response.ret_code != (int)(ZentaRix.EReturnCode.SUCCESS))
            {
                FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }
        }

        //将道具从背包中寄售
        public static void SendRepMoveToBagRequest(int cell, int slot)
        {
            // Sends the cell and the slot as plain ints.
            ZentaRix.PBRepMoveToBagRequest request = new ZentaRix.PBRepMoveToBagRequest();
            request.cell = cell;
            request.slot = slot;
            SendToServer(ZentaRix.EDalrotecMessageId.MSG_Rep_MoveToBag_Request, request);
        }

        //将道具从背包中寄售
        public static void OnMessageRepMoveToBagResponse(ref BitMemStream msg)
        {
            // As with the receive reply, only failures produce visible output here.
            ZentaRix.PBRepMoveToBagResponse response = msg.ReadPB<ZentaRix.PBRepMoveToBagResponse>();
            if (response == null)
            {
                return;
            }
            if (response.ret_code != (int)(ZentaRix.EReturnCode.SUCCESS))
            {
                FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }
        }

        //寄售道具预览
        public static void OnMessageRepRepInfoNotice(ref BitMemStream msg)
        {
            // A parsed listing goes to PlayerInvManager.OnMsgRepAllInfo; a null parse is dropped.
            ZentaRix.PBMsgRepAll response = msg.ReadPB<ZentaRix.PBMsgRepAll>();
            if (response == null)
            {
                return;
            }

            FenteDex.Singleton<PlayerInvManager>.GetInstance().OnMsgRepAllInfo(response);
        }

        // 装备打孔
        public static void SendEquipAttachRequest(ZentaRix.PBMsgSlot slot, ZentaRix.PBAttachOperType opType)
        {
            // The slot and operation type are passed through unchanged, with no null check.
            ZentaRix.PBMsgEquipAttachRequest request = new ZentaRix.PBMsgEquipAttachRequest();
            request.slot = slot;
            request.oper = opType;
            SendToServer(ZentaRix.EDalrotecMessageId.MSG_EquipAttach_Request, request);
        }
        /// <summary>
        /// On success, the whole response is handed to CEquipRuneManager.SetEquipAttach.
        /// </summary>
        public static void OnEquipAttachResponse(ref BitMemStream msg)
        {
            ZentaRix.PBMsgEquipAttachResponse response = msg.ReadPB<ZentaRix.PBMsgEquipAttachResponse>();
            if (response == null)
            {
                return;
            }

            if (response.ret_code != (int)(ZentaRix.EReturnCode.SUCCESS))
            {
                FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }

            FenteDex.Singleton<CEquipRuneManager>.GetInstance().SetEquipAttach(response);
        }

        /// <summary>
        /// Sends only the slot index, as slotidx.
        /// </summary>
        public static void UseFuzhijiujiuRequest(uint slotidx)
        {
            ZentaRix.PBMsgUseFuzhijiujiuRequest request = new ZentaRix.PBMsgUseFuzhijiujiuRequest();
            request.slotidx = slotidx;
            SendToServer(ZentaRix.EDalrotecMessageId.MSG_UseFuzhijiujiu_Request, request);
        }
        public static void OnUseFuzhijiujiuResponse(ref BitMemStream msg)
        {
            ZentaRix.PBMsgUseFuzhijiujiuResponse response = msg.ReadPB<ZentaRix.PBMsgUseFuzhijiujiuResponse>();
            if (response == null)
            {
                return;
            }

            if (response.ret_code != (int)(ZentaRix.EReturnCode.SUCCESS))
            {
                FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }

            // Dispatches on usetype. Quest passes the response to RequestILucky with false. Query
            // passes fuzhijiujiu as a string to QueryILucky2. Exception passes action, userid and
            // appid to QueryILucky. Any other value is ignored.
            switch (response.usetype)
            {
                case ZentaRix.PBUseFuzhiType.FuzhiType_Quest:
                    FenteDex.Singleton<FenteDex.ILucky99Manager>.GetInstance().RequestILucky(response, false);
                    break;
                case ZentaRix.PBUseFuzhiType.FuzhiType_Query:
                    FenteDex.Singleton<FenteDex.ILucky99Manager>.GetInstance().QueryILucky2(response.fuzhijiujiu.ToString());
                    break;
                case ZentaRix.PBUseFuzhiType.FuzhiType_Exception:
                    FenteDex.Singleton<FenteDex.ILucky99Manager>.GetInstance().QueryILucky(response.action, response.userid, response.appid);
                    break;

            }

        }

        //反馈异常
        public static void ReportFuzhijiujiuRequest(ZentaRix.PBReportFuzhiType reportType, uint slotId, uint psId)
        {
            // The psId argument travels in the fuzhijiujiu field, next to the report type and the
            // slot index.
            ZentaRix.PBMsgReportFuzhijiujiuRequest request = new ZentaRix.PBMsgReportFuzhijiujiuRequest();
            request.report_type = reportType;
            request.slotidx = slotId;
            request.fuzhijiujiu = psId;
            SendToServer(ZentaRix.EDalrotecMessageId.MSG_ReportFuzhijiujiu_Request, request);
        }

        /// <summary>
        /// On success, calls ILucky99Manager.SaveLotteryInfoSucceed. A failure only shows its code.
        /// </summary>
        public static void OnReportFuzhijiujiuResponse(ref BitMemStream msg)
        {
            ZentaRix.PBMsgReportFuzhijiujiuResponse response = msg.ReadPB<ZentaRix.PBMsgReportFuzhijiujiuResponse>();
            if (response == null)
            {
                return;
            }

            if (response.ret_code != (int)(ZentaRix.EReturnCode.SUCCESS))
            {
                FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }

            FenteDex.Singleton<FenteDex.ILucky99Manager>.GetInstance().SaveLotteryInfoSucceed();
        }

    }
}
