/*
 * Moves trade, shop, mall, buy-back, gift and consignment traffic between the client and the
 * server. Outgoing BOTCHAT requests reset the shared MsgClient.mOutMsg buffer, push a name header
 * through GenericXmlMsgHeaderManager, serialize their fields in a fixed order and call
 * PushToServer. Outgoing Dalrotec requests fill a ZentaRix message object and pass it to
 * SendToServer. Incoming handlers either forward the stream to ConsignManager or
 * SuperTradeManager, or decode a reply, treat ret_code 1 as success, show any other code through
 * MessageCodeMgr, and hand successful replies to a manager. Some replies also raise
 * ClientEventManager events or close UI panels.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using T3Network;
using FenteDex;
using Common;
namespace T3MsgHandle
{
	/// <summary>
	/// Inherits AddMessageHandler, AddDalrotecMessageHandler, SendToServer and PushToServer from
	/// MsgSuperFather; every member apart from the constructor and RegisterMessageHandler is
	/// static, so senders can be called without an instance.
	/// </summary>
	public class MsgTrade : MsgSuperFather
	{
		/// <summary>
		/// Does nothing, so no handler is active until RegisterMessageHandler has run on an
		/// instance.
		/// </summary>
		public MsgTrade()
		{
		}

        /// <summary>
        /// Two families are registered here. BOTCHAT names are handed on as raw streams for the
        /// managers to read, while Dalrotec ids are decoded with ReadPB in this class before dispatch.
        /// </summary>
        public override void RegisterMessageHandler()
		{
			// Each name must match its header name exactly, including the mixed case of
			// "BOTCHAT:Add_MY_CONSIGN", or that message is never routed to its handler.
			AddMessageHandler("BOTCHAT:SHOP_NAME", impulseSetShopName);
			AddMessageHandler ("BOTCHAT:ANSWER_CONSIGN", impulseAnswerConsign);
			AddMessageHandler ("BOTCHAT:Add_MY_CONSIGN", impulseAddMyConsign);
			AddMessageHandler ("BOTCHAT:ANSWER_MY_CONSIGN", impulseAnswerMyConsign);
			AddMessageHandler ("BOTCHAT:UPDATE_MY_CONSIGN", impulseUpdateMyConsign);
			AddMessageHandler ("BOTCHAT:REMOVE_MY_CONSIGN", impulseRemoveMyConsign);

			AddMessageHandler("BOTCHAT:SHOP_INFO_EX", impulseReciveShopInfo);

			AddMessageHandler ("BOTCHAT:REMOVE_CONSIGN", impulseRemoveConsign);

			AddMessageHandler("BOTCHAT:MYSTERY_INFO", impulseMysteryInfo);

			AddMessageHandler("BOTCHAT:ON_GOODS_SOLD", impulseOnGoodsSold);

			// impulseShopInfo is registered under a Dalrotec id but does not call ReadPB; it
			// passes the undecoded stream to SuperTradeManager.ImpulseShopInfo, which has to read
			// it.
			AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_ShopList_Response, impulseShopInfo);
			AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_MallInfo_Response, OnMessageMallInfoResponse);
			AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_ShopGoodsSold_Notice, OnMessageShopGoodsSoldNotice);
			AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_ShopInfo_Response, OnMessageShopInfoResponse);
			AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_ShopGoodsBuy_Response, OnMessageShopGoodsBuyResponse);
			AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_MallGoodsBuy_Response, OnMessageMallGoodsBuyResponse);
			AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_BuyBackInfo_Response, OnMessageBuyBackInfoResponse);
			AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_BackGoodsBuy_Response, OnMessageBackGoodsBuyResponse);
			AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_ShopRefresh_Response, OnMessageShopRefreshResponse);
			AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_MallGoodsSendGift_Response, OnMessageSendGiftResponse);
			AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_Consign_List_Response, OnMessageConsignListResponse);
			AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_Consign_Up_Response, OnMessageConsignUpResponse);
			AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_Consign_Down_Response, OnMessageConsignDownResponse);
			AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_Consign_Buy_Response, OnMessageConsignBuyResponse);
			AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_Consign_MyList_Response, OnMessageConsignMyListResponse);
			AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_Consign_Tip_Response, OnMessageConsignTipResponse);
			AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_Consign_GetReward_Response, OnMessageConsignGetRewardResponse);
			AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_Consign_Search_Response, OnMessageConsignSearchResponse);
			AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_Consign_HotSale_Response, OnMessageConsignHotSaleResponse);
			AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_Consign_ShowInfo_Response, OnMessageConsignShowInfoRespose);
		}

		/// <summary>
		/// Has an empty body, so SHOP_NAME messages are accepted but their stream is never read.
		/// </summary>
		public static void impulseSetShopName(ref BitMemStream impulse)
		{
		}

		/// <summary>
		/// The consign forwarders read nothing themselves and pass the stream by ref, so
		/// ConsignManager reads every field from the position the dispatcher left it at.
		/// </summary>
		public static void impulseAnswerConsign(ref BitMemStream impulse)
		{
			Singleton<ConsignManager>.GetInstance().OnRecieveConsingGoods(ref impulse);
		}

		public static void impulseAddMyConsign(ref BitMemStream impulse)
		{
			Singleton<ConsignManager>.GetInstance().AddMyConsign(ref impulse);
		}

		public static void impulseAnswerMyConsign(ref BitMemStream impulse)
		{
			Singleton<ConsignManager>.GetInstance().OnRecievedMyConsign(ref impulse);
		}

		public static void impulseUpdateMyConsign(ref BitMemStream impulse)
		{
			Singleton<ConsignManager>.GetInstance().OnUpdateMyConsign(ref impulse);
		}

		public static void impulseRemoveMyConsign(ref BitMemStream impulse)
		{
			Singleton<ConsignManager>.GetInstance().OnRemoveMyConsign(ref impulse);
		}

		public static void impulseRemoveConsign(ref BitMemStream impulse)
		{
			Singleton<ConsignManager>.GetInstance().OnRemoveConsign(ref impulse);
		}

		public static void impulseReciveShopInfo(ref BitMemStream impulse)
		{
			Singleton<SuperTradeManager>.GetInstance().ReceiveShopInfo(ref impulse);
		}

		public static void impulseShopInfo(ref BitMemStream impulse)
		{
			Singleton<SuperTradeManager>.GetInstance().ImpulseShopInfo(ref impulse);
		}

		public static void impulseMysteryInfo(ref BitMemStream impulse)
		{
			Singleton<SuperTradeManager>.GetInstance().OnMysteryInfoChanged(ref impulse);
		}


		/// <summary>
		/// The manager handles the sale first and the two refresh events are queued afterwards, so
		/// anything reacting to them sees the updated trade state. The same two events follow the
		/// Dalrotec sold notice below.
		/// </summary>
		public static void impulseOnGoodsSold(ref BitMemStream impulse)
		{
			Singleton<SuperTradeManager>.GetInstance().OnGoodsSold(ref impulse);
			Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEFlushFashionDebris);
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEMExchange);
		}

		public static void SendStartBotTrade()
		{
			// Reset has to come first: the output buffer is shared by every BOTCHAT sender, and
			// leftover bytes from the previous message would otherwise come before the new header.
			MsgClient.mOutMsg.Reset();
			BitMemStream bitStream = MsgClient.mOutMsg;
			// PushNameToStream returns false when the header name is not known; in that case
			// nothing is sent, and only some senders log the failure.
			bool serialized = Singleton<GenericXmlMsgHeaderManager>.Instance.PushNameToStream("BOTCHAT:START_TRADE_ITEM", ref bitStream);
			if (serialized)
			{
                MsgSuperFather.PushToServer(bitStream, false);
			}
			else
			{
				ClientCommon.Log("botchat:start_trade_item is not exists");
			}
		}

		/// <summary>
		/// Wire order is goodsId as 64 bits, then quantity, then shopType as one byte; the receiver
		/// reads by position, so reordering these calls or changing a type changes the message.
		/// </summary>
		public static void SendTradeBuy(UInt64 goodsId, uint quantity, byte shopType)
		{
			MsgClient.mOutMsg.Reset();
			BitMemStream bitStream = MsgClient.mOutMsg;
			bool serialized = Singleton<GenericXmlMsgHeaderManager>.Instance.PushNameToStream("BOTCHAT:BUY", ref bitStream);
			if (serialized)
			{
				bitStream.SerialUInt64(ref goodsId);
				bitStream.Serial(ref quantity);
				bitStream.Serial(ref shopType);
                MsgSuperFather.PushToServer(bitStream, false);
			}
			else
			{
				ClientCommon.Log("botchat:buy is not a msg");
			}
		}

		/// <summary>
		/// Sends a single 64-bit item id after the BUY_BUYBACK header; on a missing header it only
		/// logs.
		/// </summary>
		public static void SendTradeBuyBackList(UInt64 itemId)
		{
			MsgClient.mOutMsg.Reset();
			BitMemStream bitStream = MsgClient.mOutMsg;
			bool serialized = Singleton<GenericXmlMsgHeaderManager>.Instance.PushNameToStream("BOTCHAT:BUY_BUYBACK", ref bitStream);
			if (serialized)
			{
				bitStream.SerialUInt64(ref itemId);
                MsgSuperFather.PushToServer(bitStream, false);
			}
			else
			{
				ClientCommon.Log("botchat:BOTCHAT:BUY_BUYBAC is not a msg");
			}
		}

		/// <summary>
		/// Sends a header with no body and fails silently if the header name is unknown.
		/// </summary>
		public static void BuildOfficialShop()
		{
			MsgClient.mOutMsg.Reset();
			BitMemStream bitStream = MsgClient.mOutMsg;
			bool serialized = Singleton<GenericXmlMsgHeaderManager>.Instance.PushNameToStream("BOTCHAT:OFFICIALSHOP", ref bitStream);
			if (serialized)
			{
                MsgSuperFather.PushToServer(bitStream, false);
			}
		}

		/// <summary>
		/// Converts a search keyword into item ids. StrMgrEx finds the item names that match the
		/// key, and SheetManager maps each name to an id. A null or empty key returns null rather
		/// than an empty list, while a key with no matches returns an empty list. For example, if
		/// three names match and one resolves to 0, the result holds two ids. Duplicate ids from
		/// different names are kept.
		/// </summary>
		public static List<uint> GetSearchItemIdList(string strKey)
		{
			if(string.IsNullOrEmpty(strKey))
			{
				return null;
			}

			List<uint> list = new List<uint>();

			//获取匹配的物品名称
			List<string> itemNameList = Singleton<StrMgrEx>.GetInstance().SearchItemByKey(strKey);
			if(itemNameList!=null)
			{
				int count = itemNameList.Count;
				for(int i=0; i< count; i++)
				{
					//获取名称对应的id
					UInt32 itemid =Singleton<SheetManager>.GetInstance().GetSheetIDByName(itemNameList[i]);
					// An id of 0 is skipped, so names without a sheet entry never reach the
					// request.
					if(itemid == 0)
					{
						continue;
					}
					list.Add(itemid);
				}
			}

			return list;
		}

		/// <summary>
		/// Fields go out as slot, quantity and then a signed 32-bit price, with no log if the
		/// header is missing.
		/// </summary>
		public static void SendAddConsign(uint slot, uint quantity, int price)
		{
			MsgClient.mOutMsg.Reset();
			BitMemStream bitStream = MsgClient.mOutMsg;
			bool serialized = Singleton<GenericXmlMsgHeaderManager>.Instance.PushNameToStream("BOTCHAT:ADD_CONSIGN", ref bitStream);
			if (serialized)
			{
				bitStream.Serial(ref slot);
				bitStream.Serial(ref quantity);
				bitStream.Serial(ref price);
                MsgSuperFather.PushToServer(bitStream, false);
			}
		}

		/// <summary>
		/// The listing is identified by a 64-bit value here, unlike the 32-bit slot used when
		/// adding a consignment.
		/// </summary>
		public static void SendBuyConsign(UInt64 slot)
		{
			MsgClient.mOutMsg.Reset();
			BitMemStream bitStream = MsgClient.mOutMsg;
			bool serialized = Singleton<GenericXmlMsgHeaderManager>.Instance.PushNameToStream("BOTCHAT:BUY_CONSIGN", ref bitStream);
			if (serialized)
			{
				bitStream.SerialUInt64(ref slot);
                MsgSuperFather.PushToServer(bitStream, false);
			}
		}

		public static void SendToolTipConsign(UInt64 id)
		{
			MsgClient.mOutMsg.Reset();
			BitMemStream bitStream = MsgClient.mOutMsg;
			bool serialized = Singleton<GenericXmlMsgHeaderManager>.Instance.PushNameToStream("BOTCHAT:TOOLTIP_CONSIGN", ref bitStream);
			if (serialized)
			{
				bitStream.SerialUInt64(ref id);
                MsgSuperFather.PushToServer(bitStream, false);
			}
		}

		public static void SendCancelMyConsign(UInt64 id)
		{
			MsgClient.mOutMsg.Reset();
			BitMemStream bitStream = MsgClient.mOutMsg;
			bool serialized = Singleton<GenericXmlMsgHeaderManager>.Instance.PushNameToStream("BOTCHAT:CANCEL_CONSIGN", ref bitStream);
			if (serialized)
			{
				bitStream.SerialUInt64(ref id);
                MsgSuperFather.PushToServer(bitStream, false);
			}
		}

		/// <summary>
		/// Uses the "BOTCHAT:INSTAND" header with a single 64-bit id.
		/// </summary>
		public static void SendHarvestMyConsign(UInt64 id)
		{
			MsgClient.mOutMsg.Reset();
			BitMemStream bitStream = MsgClient.mOutMsg;
			bool serialized = Singleton<GenericXmlMsgHeaderManager>.Instance.PushNameToStream("BOTCHAT:INSTAND", ref bitStream);
			if (serialized)
			{
				bitStream.SerialUInt64(ref id);
                MsgSuperFather.PushToServer(bitStream, false);
			}
		}

		/// <summary>
		/// The enum is copied into an int because Serial takes a ref; the enum's numeric value goes
		/// out as 32 bits, so renumbering TSHOPTYPE changes what the server receives.
		/// </summary>
		public static void SendRequireShop(Common.TSHOPTYPE shopType)
		{
			MsgClient.mOutMsg.Reset();
			BitMemStream bitStream = MsgClient.mOutMsg;
			bool serialized = Singleton<GenericXmlMsgHeaderManager>.Instance.PushNameToStream("BOTCHAT:REQUIRE_SHOP_EX", ref bitStream);
			if (serialized)
			{
				int temp = (int)shopType;
				bitStream.Serial(ref temp);
                MsgSuperFather.PushToServer(bitStream, false);
			}
		}

		/// <summary>
		/// Wire order is shop type as an int, then goodsId, then quantity.
		/// </summary>
		public static void SendSuperBuy(Common.TSHOPTYPE shopType, int goodsId, uint quantity)
		{
			MsgClient.mOutMsg.Reset();
			BitMemStream bitStream = MsgClient.mOutMsg;
			bool serialized = Singleton<GenericXmlMsgHeaderManager>.Instance.PushNameToStream("BOTCHAT:SUPER_BUY", ref bitStream);
			if (serialized)
			{
				int temp = (int)shopType;
				bitStream.Serial(ref temp);
				bitStream.Serial(ref goodsId);
				bitStream.Serial(ref quantity);

                MsgSuperFather.PushToServer(bitStream, false);
			}
		}

		/// <summary>
		/// Sends the header alone, with no fields.
		/// </summary>
		public static void RequireLuckyInfo()
		{
			MsgClient.mOutMsg.Reset();
			BitMemStream bitStream = MsgClient.mOutMsg;
			bool serialized = Singleton<GenericXmlMsgHeaderManager>.Instance.PushNameToStream("BOTCHAT:LUCKY_INFO", ref bitStream);
			if (serialized)
			{ 
                MsgSuperFather.PushToServer(bitStream, false);
			}
		}

		/// <summary>
		/// Sends the header alone, with no fields, and does nothing if the name is unknown.
		/// </summary>
		public static void RefreshMystery()
		{
			MsgClient.mOutMsg.Reset();
			BitMemStream bitStream = MsgClient.mOutMsg;
			bool serialized = Singleton<GenericXmlMsgHeaderManager>.Instance.PushNameToStream("BOTCHAT:MYSTERY_REFRESH", ref bitStream);
			if (serialized)
			{
                MsgSuperFather.PushToServer(bitStream, false);
			}
		}

		/// <summary>
		/// The receiver id is written first, so the wire order (receiver, goods, quantity, shop
		/// type) differs from the parameter order.
		/// </summary>
		public static void SendGiftBuy(int goodsId, uint quantity, uint recieverId, int shopType)
		{
			MsgClient.mOutMsg.Reset();
			BitMemStream bitStream = MsgClient.mOutMsg;
			bool serialized = Singleton<GenericXmlMsgHeaderManager>.Instance.PushNameToStream("BOTCHAT:GIFT_BUY2SER", ref bitStream);
			if (serialized)
			{
				bitStream.Serial(ref recieverId);
				bitStream.Serial(ref goodsId);
				bitStream.Serial(ref quantity);
				bitStream.Serial(ref shopType);
                MsgSuperFather.PushToServer(bitStream, false);
			}
		}

		#region MALL
		public static void SendMallInfoRequest(int shop_id)
		{
			// Dalrotec requests build a ZentaRix message object, and SendToServer sends it under
			// the matching request id instead of using the BOTCHAT buffer.
			ZentaRix.PBMallInfoRequest param = new ZentaRix.PBMallInfoRequest();
			param.shop_id = shop_id;

			SendToServer(ZentaRix.EDalrotecMessageId.MSG_MallInfo_Request, param);
		}

		/// <summary>
		/// A reply that fails to decode or has no shop returns before ret_code is checked, so an
		/// error reply without a shop shows no tip.
		/// </summary>
		public static void OnMessageMallInfoResponse(ref BitMemStream msg)
		{
			ZentaRix.PBMallInfoResponse param = msg.ReadPB<ZentaRix.PBMallInfoResponse>();
			if (null == param || null == param.shop)
			{
				return;
			}

			// Only 1 means success. Any other code is turned into a string key and shown; for
			// example, ret_code 5 calls ShowMessage("5").
			if (1 != param.ret_code)
			{
				// Show Error Tips
				Singleton<MessageCodeMgr>.GetInstance().ShowMessage(param.ret_code.ToString());
				return;
			}

			Singleton<SuperTradeManager>.GetInstance().DisposeMallInfoResponse(param);
		}

		#endregion

		#region SHOP
		/// <summary>
		/// Hands the decoded notice to SuperTradeManager and raises the same two refresh events as
		/// the BOTCHAT sold handler.
		/// </summary>
		public static void OnMessageShopGoodsSoldNotice(ref BitMemStream msg)
		{
			ZentaRix.PBShopGoodsSoldNotice param = msg.ReadPB<ZentaRix.PBShopGoodsSoldNotice>();
			if (null == param)
			{
				return;
			}

			Singleton<SuperTradeManager>.GetInstance().DisposeShopGoodsSoldNotice(param);
			Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEFlushFashionDebris);
			Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEMExchange);
		}

		public static void SendShopInfoRequest(int shop_id)
		{
			ZentaRix.PBShopInfoRequest param = new ZentaRix.PBShopInfoRequest();
			param.shop_id = shop_id;

			// The requested shop id is stored on SuperTradeManager before sending, so it is
			// already set when the reply arrives; a second request made before then overwrites it.
			Singleton<SuperTradeManager>.GetInstance().m_CurrRefreshStoreId = shop_id;

			SendToServer(ZentaRix.EDalrotecMessageId.MSG_ShopInfo_Request, param);
		}

		/// <summary>
		/// ret_code is checked before shop, so a failure shows its tip even without a shop, while a
		/// successful reply without a shop is dropped silently.
		/// </summary>
		public static void OnMessageShopInfoResponse(ref BitMemStream msg)
		{
			ZentaRix.PBShopInfoResponse param = msg.ReadPB<ZentaRix.PBShopInfoResponse>();
			if (null == param)
			{
				return;
			}

			if (1 != param.ret_code)
			{
				// Show Error Tips
				Singleton<MessageCodeMgr>.GetInstance().ShowMessage(param.ret_code.ToString());
				return;
			}

			if (null == param.shop)
			{
				return;
			}

			Singleton<SuperTradeManager>.GetInstance().DisposeShopInfoResponse(param);
		}

		/// <summary>
		/// The first overload identifies goods by goods_index and price. Fields it does not set
		/// keep whatever value the new PBShopGoodsBuyInfo starts with.
		/// </summary>
		public static void SendShopGoodsBuyRequest(int shop_id, int goods_index, uint goods_price, uint npc_id = 0)
		{
			ZentaRix.PBShopGoodsBuyRequest param = new ZentaRix.PBShopGoodsBuyRequest();
			param.shop_id = shop_id;
			// Creates goods if the new request does not already hold one, so the field writes that
			// follow have a target.
			if (null == param.goods)
			{
				param.goods = new ZentaRix.PBShopGoodsBuyInfo();
			}
			param.goods.goods_index = goods_index;
			param.goods.goods_price = goods_price;
			param.goods.npc_id = npc_id;

			SendToServer(ZentaRix.EDalrotecMessageId.MSG_ShopGoodsBuy_Request, param);
		}

		/// <summary>
		/// The second overload identifies goods by sheet name and count. sel_index defaults to 1
		/// and npc_id to 0 when the caller omits them.
		/// </summary>
		public static void SendShopGoodsBuyRequest(int shop_id, string goodsSheetName, uint goods_count, uint goods_price, int sel_index = 1, uint npc_id = 0)
		{
			ZentaRix.PBShopGoodsBuyRequest param = new ZentaRix.PBShopGoodsBuyRequest();
			param.shop_id = shop_id;
			if (null == param.goods)
			{
				param.goods = new ZentaRix.PBShopGoodsBuyInfo();
			}
			param.goods.goods_sheet_name = goodsSheetName;
			param.goods.goods_count = goods_count;
			param.goods.goods_price = goods_price;
			param.goods.npc_id = npc_id;
			param.goods.sel_index = sel_index;

			SendToServer(ZentaRix.EDalrotecMessageId.MSG_ShopGoodsBuy_Request, param);
		}

		/// <summary>
		/// The third overload identifies goods by goods_id and count. It differs from the first
		/// only in parameter types and count, so overload resolution depends on the argument types
		/// the caller passes.
		/// </summary>
		public static void SendShopGoodsBuyRequest(int shop_id, uint goods_count, uint goods_id, uint goods_price, uint npc_id = 0)
		{
			ZentaRix.PBShopGoodsBuyRequest param = new ZentaRix.PBShopGoodsBuyRequest();
			param.shop_id = shop_id;
			if (null == param.goods)
			{
				param.goods = new ZentaRix.PBShopGoodsBuyInfo();
			}
			param.goods.goods_count = goods_count;
			param.goods.goods_id = goods_id;
			param.goods.goods_price = goods_price;
			param.goods.npc_id = npc_id;

			SendToServer(ZentaRix.EDalrotecMessageId.MSG_ShopGoodsBuy_Request, param);
		}


		/// <summary>
		/// A successful reply goes to DisposeShopGoodsBuyResponse, and a failure only shows its
		/// tip.
		/// </summary>
		public static void OnMessageShopGoodsBuyResponse(ref BitMemStream msg)
		{
			ZentaRix.PBShopGoodsBuyResponse param = msg.ReadPB<ZentaRix.PBShopGoodsBuyResponse>();
			if (null == param)
			{
				return;
			}

			if (1 != param.ret_code)
			{
				// Show Error Tips
				Singleton<MessageCodeMgr>.GetInstance().ShowMessage(param.ret_code.ToString());
				return;
			}

			Singleton<SuperTradeManager>.GetInstance().DisposeShopGoodsBuyResponse(param);
		}

		#endregion

		#region Mall
		public static void SendMallGoodsBuyRequest(int shop_id , int goodsId, int quantity)
		{
			ZentaRix.PBMallGoodsBuyRequest param = new ZentaRix.PBMallGoodsBuyRequest();
			param.shop_id = shop_id;
			// The int goods id is cast to uint, so a negative value wraps; for example, -1 is sent
			// as 4294967295.
			param.goods_id = (uint)goodsId;
			param.quantity = quantity;

			SendToServer(ZentaRix.EDalrotecMessageId.MSG_MallGoodsBuy_Request, param);
		}

		/// <summary>
		/// mallbuy_panel is closed on both the failure and the success paths, so the buy window
		/// never stays open after a reply that decodes.
		/// </summary>
		public static void OnMessageMallGoodsBuyResponse(ref BitMemStream msg)
		{
			ZentaRix.PBMallGoodsBuyResponse param = msg.ReadPB<ZentaRix.PBMallGoodsBuyResponse>();
			if (null == param)
			{
				return;
			}

			if (1 != param.ret_code)
			{
				Singleton<MessageCodeMgr>.GetInstance().ShowMessage(param.ret_code.ToString());
				GameUIManager.instance.CloseWindowToRollback("mallbuy_panel");

				return;
			}
			// OnVipAffirmed runs once and is then cleared, so a callback set for this purchase
			// does not fire again on a later successful purchase.
			if (SuperBuyPanel.OnVipAffirmed !=null)
			{
				SuperBuyPanel.OnVipAffirmed();
				SuperBuyPanel.OnVipAffirmed= null;
			}

			// These events are raised only on success, before the panel closes.
			Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEFlushFashionDebris);
			Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEShopShortCutBuy);

			GameUIManager.instance.CloseWindowToRollback("mallbuy_panel");
		}
		#endregion

		#region ShopBuyBack
		public static void SendBuyBackInfoRequest()
		{
			// Sends an empty request; the reply lists the items that can be bought back.
			ZentaRix.PBBuyBackInfoRequest param = new ZentaRix.PBBuyBackInfoRequest();
			SendToServer(ZentaRix.EDalrotecMessageId.MSG_BuyBackInfo_Request, param);
		}

		public static void OnMessageBuyBackInfoResponse(ref BitMemStream msg)
		{
			ZentaRix.PBBuyBackInfoResponse param = msg.ReadPB<ZentaRix.PBBuyBackInfoResponse>();
			// Replies without an item_list return before ret_code is read, so their error code is
			// never shown.
			if (null == param || null == param.item_list)
			{
				return;
			}

			
			if (1 != param.ret_code)
			{
				// Show Error Tips
				Singleton<MessageCodeMgr>.GetInstance().ShowMessage(param.ret_code.ToString());
				return;
			}

			Singleton<BuyBackManager>.GetInstance().DisposeBuyBackInfoResponse(param);
		}

		/// <summary>
		/// Although it shares the name of the parameterless overload, this one sends a BackGoodsBuy
		/// request that buys back the item with the given id.
		/// </summary>
		public static void SendBuyBackInfoRequest(UInt64 item_id)
		{
			ZentaRix.PBBackGoodsBuyRequest param = new ZentaRix.PBBackGoodsBuyRequest();
			param.item_id = item_id;
			SendToServer(ZentaRix.EDalrotecMessageId.MSG_BackGoodsBuy_Request, param);
		}

		/// <summary>
		/// A successful reply does nothing further here; only a failure has a visible effect,
		/// through its tip.
		/// </summary>
		public static void OnMessageBackGoodsBuyResponse(ref BitMemStream msg)
		{
			ZentaRix.PBBackGoodsBuyResponse param = msg.ReadPB<ZentaRix.PBBackGoodsBuyResponse>();
			if (null == param)
			{
				return;
			}

			if (1 != param.ret_code)
			{
				// Show Error Tips
				Singleton<MessageCodeMgr>.GetInstance().ShowMessage(param.ret_code.ToString());
				return;
			}
		}
		#endregion


		#region ShopRefresh
		public static void SendShopRefreshRequest(int shop_id)
		{
			ZentaRix.PBShopRefreshRequest param = new ZentaRix.PBShopRefreshRequest();
			param.shop_id = shop_id;
			SendToServer(ZentaRix.EDalrotecMessageId.MSG_ShopRefresh_Request, param);
		}

		/// <summary>
		/// As with buy-back purchases, success has no effect here, and a failure shows its tip.
		/// </summary>
		public static void OnMessageShopRefreshResponse(ref BitMemStream msg)
		{
			ZentaRix.PBShopRefreshResponse param = msg.ReadPB<ZentaRix.PBShopRefreshResponse>();
			if (null == param)
			{
				return;
			}

			if (1 != param.ret_code)
			{
				// Show Error Tips
				Singleton<MessageCodeMgr>.GetInstance().ShowMessage(param.ret_code.ToString());
				return;
			}
		}
		#endregion


		#region ConsignList
		/// <summary>
		/// An empty keyword leaves id_list null through GetSearchItemIdList. beginPos and number
		/// are cast to int, so values above int.MaxValue go out negative; for example, 4294967295
		/// becomes -1.
		/// </summary>
		public static void SendRequestConsignList(int typeKey, string keyWord, UInt32 beginPos,UInt32 number)
		{
			ZentaRix.PBMsgConsignListRequest param = new ZentaRix.PBMsgConsignListRequest();
			param.type_key = typeKey;
			param.id_list = GetSearchItemIdList(keyWord);
			param.start_index = (int)beginPos;
			param.number = (int)number;
			SendToServer(ZentaRix.EDalrotecMessageId.MSG_Consign_List_Request, param);
		}

		/// <summary>
		/// On success the decoded list goes to ConsignManager.DisposeConsignListResponse.
		/// </summary>
		public static void OnMessageConsignListResponse(ref BitMemStream msg)
		{
			ZentaRix.PBMsgConsignListResponse param = msg.ReadPB<ZentaRix.PBMsgConsignListResponse>();
			if (null == param)
			{
				return;
			}
			if (1 != param.ret_code)
			{
				// Show Error Tips
				Singleton<MessageCodeMgr>.GetInstance().ShowMessage(param.ret_code.ToString());
				return;
			}
			Singleton<ConsignManager>.GetInstance().DisposeConsignListResponse(param);
		}
		#endregion


		#region ConsignUp
		/// <summary>
		/// Lists the item in a 32-bit bag slot, with quantity and price sent as signed ints.
		/// </summary>
		public static void SendConsignUpRequest(UInt32 slot, int quantity, int price)
		{
			ZentaRix.PBMsgConsignUpRequire param = new ZentaRix.PBMsgConsignUpRequire();
			param.item_slot = slot;
			param.price = price;
			param.quantity = quantity;
			SendToServer(ZentaRix.EDalrotecMessageId.MSG_Consign_Up_Request, param);
		}

		/// <summary>
		/// On success the reply goes to ConsignManager.DisposeConsignUpResponse, and on failure
		/// only the tip is shown.
		/// </summary>
		public static void OnMessageConsignUpResponse(ref BitMemStream msg)
		{
			ZentaRix.PBMsgConsignUpResponse param = msg.ReadPB<ZentaRix.PBMsgConsignUpResponse>();
			if (null == param)
			{
				return;
			}
			if (1 != param.ret_code)
			{
				// Show Error Tips
				Singleton<MessageCodeMgr>.GetInstance().ShowMessage(param.ret_code.ToString());
				return;
			}

			Singleton<ConsignManager>.GetInstance().DisposeConsignUpResponse(param);
		}
		#endregion


		#region ConsignDown
		/// <summary>
		/// Withdraws the listing with this 64-bit consign id.
		/// </summary>
		public static void SendConsignDownRequest(UInt64 consign_id)
		{
			ZentaRix.PBMsgConsignDownRequire param = new ZentaRix.PBMsgConsignDownRequire();
			param.consign_id = consign_id;
			SendToServer(ZentaRix.EDalrotecMessageId.MSG_Consign_Down_Request, param);
		}

		public static void OnMessageConsignDownResponse(ref BitMemStream msg)
		{
			ZentaRix.PBMsgConsignDownResponse param = msg.ReadPB<ZentaRix.PBMsgConsignDownResponse>();
			if (null == param)
			{
				return;
			}

			if (1 != param.ret_code)
			{
				// Show Error Tips
				Singleton<MessageCodeMgr>.GetInstance().ShowMessage(param.ret_code.ToString());
				return;
			}

			Singleton<ConsignManager>.GetInstance().DisposeConsignDownResponse(param);

		}
		#endregion

		#region ConsignBuy
		/// <summary>
		/// Buys the listing with this 64-bit consign id.
		/// </summary>
		public static void SendConsignBuyRequest(UInt64 consign_id)
		{
			ZentaRix.PBMsgConsignBuyRequire param = new ZentaRix.PBMsgConsignBuyRequire();
			param.consign_id = consign_id;
			SendToServer(ZentaRix.EDalrotecMessageId.MSG_Consign_Buy_Request, param);
		}

		/// <summary>
		/// On success the reply goes to ConsignManager.DisposeConsignBuyResponse.
		/// </summary>
		public static void OnMessageConsignBuyResponse(ref BitMemStream msg)
		{
			ZentaRix.PBMsgConsignBuyResponse param = msg.ReadPB<ZentaRix.PBMsgConsignBuyResponse>();
			if (null == param)
			{
				return;
			}

			if (1 != param.ret_code)
			{
				// Show Error Tips
				Singleton<MessageCodeMgr>.GetInstance().ShowMessage(param.ret_code.ToString());
				return;
			}

			Singleton<ConsignManager>.GetInstance().DisposeConsignBuyResponse(param);
		}
		#endregion

		#region ConsignMyList
		public static void SendConsignMyListRequest()
		{
			// The request carries no data, so a PBEmpty is sent under the MyList request id.
			ZentaRix.PBEmpty param = new ZentaRix.PBEmpty();
			SendToServer(ZentaRix.EDalrotecMessageId.MSG_Consign_MyList_Request, param);
		}

		/// <summary>
		/// On success the reply goes to ConsignManager.DisposeConsignMyListResponse.
		/// </summary>
		public static void OnMessageConsignMyListResponse(ref BitMemStream msg)
		{
			ZentaRix.PBMsgConsignMyListResponse param = msg.ReadPB<ZentaRix.PBMsgConsignMyListResponse>();
			if (null == param)
			{
				return;
			}

			if (1 != param.ret_code)
			{
				// Show Error Tips
				Singleton<MessageCodeMgr>.GetInstance().ShowMessage(param.ret_code.ToString());
				return;
			}

			Singleton<ConsignManager>.GetInstance().DisposeConsignMyListResponse(param);

		}
		#endregion

		#region ConsignTooTipInfo
		/// <summary>
		/// Asks for tooltip details of one listing by consign id.
		/// </summary>
		public static void SendConsignToolTipRequest(UInt64 consign_id)
		{
			ZentaRix.PBMsgConsignToolTipRequire param = new ZentaRix.PBMsgConsignToolTipRequire();
			param.consign_id = consign_id;
			SendToServer(ZentaRix.EDalrotecMessageId.MSG_Consign_Tip_Request, param);
		}

		/// <summary>
		/// The item null check comes after ret_code, so failures still show their tip, while a
		/// successful reply without an item is dropped.
		/// </summary>
		public static void OnMessageConsignTipResponse(ref BitMemStream msg)
		{
			ZentaRix.PBMsgConsignToolTipResponse param = msg.ReadPB<ZentaRix.PBMsgConsignToolTipResponse>();
			if (null == param)
			{
				return;
			}
			if (1 != param.ret_code)
			{
				// Show Error Tips
				Singleton<MessageCodeMgr>.GetInstance().ShowMessage(param.ret_code.ToString());
				return;
			}

			if(null ==param.item)
			{
				return;
			}
			Singleton<ConsignManager>.GetInstance().DisposeConsignToolTipResponse(param);

		}
		#endregion

		#region ConsignGetReward
		/// <summary>
		/// Claims what a listing has earned, by consign id.
		/// </summary>
		public static void SendConsignGetRewardRequest(UInt64 consign_id)
		{
			ZentaRix.PBMsgConsignGetRewardRequire param = new ZentaRix.PBMsgConsignGetRewardRequire();
			param.consign_id = consign_id;
			SendToServer(ZentaRix.EDalrotecMessageId.MSG_Consign_GetReward_Request, param);
		}

		/// <summary>
		/// On success the reply goes to ConsignManager.DisposeConsignGetRewardResponse.
		/// </summary>
		public static void OnMessageConsignGetRewardResponse(ref BitMemStream msg)
		{
			ZentaRix.PBMsgConsignGetRewardResponse param = msg.ReadPB<ZentaRix.PBMsgConsignGetRewardResponse>();
			if(null == param)
			{
				return;
			}

			if (1 != param.ret_code)
			{
				// Show Error Tips
				Singleton<MessageCodeMgr>.GetInstance().ShowMessage(param.ret_code.ToString());
				return;
			}

			Singleton<ConsignManager>.GetInstance().DisposeConsignGetRewardResponse(param);
		}
		#endregion

		#region Gift
		//order:full_id, goodsId, shop_Id, quantity
		public static void SendGiftRequest(UInt64 fullId, UInt32 goodsId, int shop_Id, int quantity)
		{
            ZentaRix.PBMallGoodsSendGiftRequest param = new ZentaRix.PBMallGoodsSendGiftRequest();
            param.full_id				= fullId;
            param.goods_id				= goodsId;
            param.shop_id				= shop_Id;
            param.quantity				= quantity;

            SendToServer(ZentaRix.EDalrotecMessageId.MSG_MallGoodsSendGift_Request, param);
        }

		/// <summary>
		/// On success it closes mall_sendflowers_panel, clears SendGiftManager data and then shows
		/// the SEND_GIFT_SUCCESS message key. On failure the panel stays open and only the error
		/// tip appears.
		/// </summary>
		public static void OnMessageSendGiftResponse(ref BitMemStream msg)
		{
			ZentaRix.PBMallGoodsSendGiftResponse param = msg.ReadPB<ZentaRix.PBMallGoodsSendGiftResponse>();
			if (null == param)
			{
				return;
			}

			if (1 != param.ret_code)
			{
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage(param.ret_code.ToString());
				return;
			}

            GameUIManager.instance.CloseWindowToRollback("mall_sendflowers_panel");
            Singleton<SendGiftManager>.Instance.ClearData();

            Singleton<MessageCodeMgr>.GetInstance().ShowMessage("SEND_GIFT_SUCCESS");
        }
		#endregion

		#region ConsignSearchResult
		/// <summary>
		/// startindex and maxnum are cast to int, with the same wrap for large values as the list
		/// request. bdesc defaults to false when omitted. The two lists are set on the request as
		/// passed.
		/// </summary>
		public static void SendConsignSearchRequest(Int32 siftType, List<int> siteType, int role, int level, int itemclass, int petup, UInt32 startindex, UInt32 maxnum, List<int> search_list, bool bdesc = false)
		{
			ZentaRix.PBMsgConsignSearchRequest param = new ZentaRix.PBMsgConsignSearchRequest();
			param.sift_type = siftType;
			param.site_type = siteType;
			param.role = role;
			param.level = level;
			param.itemclass = itemclass;
			param.petup = petup;
			param.startindex = (int)startindex;
			param.maxnum = (int)maxnum;
			param.search_list = search_list;
			param.bdesc = bdesc;

			SendToServer(ZentaRix.EDalrotecMessageId.MSG_Consign_Search_Request, param);
		}

		/// <summary>
		/// On success the reply goes to ConsignManager.DisposeConsignSearchResponse.
		/// </summary>
		public static void OnMessageConsignSearchResponse(ref BitMemStream msg)
		{
			ZentaRix.PBMsgConsignSearchResponse param = msg.ReadPB<ZentaRix.PBMsgConsignSearchResponse>();
			if (null == param)
			{
				return;
			}

			if (1 != param.ret_code)
			{
				// Show Error Tips
				Singleton<MessageCodeMgr>.GetInstance().ShowMessage(param.ret_code.ToString());
				return;
			}

			Singleton<ConsignManager>.GetInstance().DisposeConsignSearchResponse(param);
		}
		#endregion

		#region ConsignHotSale
		/// <summary>
		/// The hot-sale request sets no fields.
		/// </summary>
		public static void SendConsignHotSaleRequest()
		{
			ZentaRix.PBMsgConsignHotSaleRequest param = new ZentaRix.PBMsgConsignHotSaleRequest();
			SendToServer(ZentaRix.EDalrotecMessageId.MSG_Consign_HotSale_Request, param);
		}

		/// <summary>
		/// On success the reply goes to ConsignManager.DisposeConsignHotSaleResponse.
		/// </summary>
		public static void OnMessageConsignHotSaleResponse(ref BitMemStream msg)
		{
			ZentaRix.PBMsgConsignHotSaleResponse param = msg.ReadPB<ZentaRix.PBMsgConsignHotSaleResponse>();
			if(null == param)
			{
				return;
			}

			if (1 != param.ret_code)
			{
				// Show Error Tips
				Singleton<MessageCodeMgr>.GetInstance().ShowMessage(param.ret_code.ToString());
				return;
			}

			Singleton<ConsignManager>.GetInstance().DisposeConsignHotSaleResponse(param);
		}

		#endregion
		#region ConsignShowInfo

		/// <summary>
		/// Asks for display info about one listing by consign id.
		/// </summary>
		public static void SendConsignShowInfoRequest(UInt64 consign_id)
		{
			ZentaRix.PBMsgConsignShowInfoRequest param = new ZentaRix.PBMsgConsignShowInfoRequest();
			param.consign_id = consign_id;
			SendToServer(ZentaRix.EDalrotecMessageId.MSG_Consign_ShowInfo_Request, param);
		}

		/// <summary>
		/// On success the reply goes to ConsignManager.DisposeConsignShowInfoRespose, and on
		/// failure only the tip is shown.
		/// </summary>
		public static void OnMessageConsignShowInfoRespose(ref BitMemStream msg)
		{
			ZentaRix.PBMsgConsignShowInfoRespose param = msg.ReadPB<ZentaRix.PBMsgConsignShowInfoRespose>();
			if(null == param)
			{
				return;
			}

			if (1 != param.ret_code)
			{
				// Show Error Tips
				Singleton<MessageCodeMgr>.GetInstance().ShowMessage(param.ret_code.ToString());
				return;
			}

			Singleton<ConsignManager>.GetInstance().DisposeConsignShowInfoRespose(param);
		}

		#endregion

	}
}
