/*
 * Client-side messaging for the cross-server group battle: static Send/OnWatch request methods
 * fill a protobuf message and hand it to SendToServer with a request id, while handler methods
 * decode an incoming BitMemStream into the matching protobuf type and forward it to the
 * CrossGroupManager singleton. This class keeps no state of its own, so every decoded result ends
 * up in that manager. Handlers receive traffic only after RegisterMessageHandler has bound their
 * ids, and requests can be sent without an instance because every sender is static.
 */
using ZentaRix;
using FenteDex;
using T3Network;

namespace T3MsgHandle
{
    /// <summary>
    /// Inherits AddDalrotecMessageHandler and SendToServer from MsgSuperFather; the handlers below
    /// only take effect once they are bound through RegisterMessageHandler.
    /// </summary>
    public class MsgGroupWar : MsgSuperFather
    {
        public MsgGroupWar() : base()
        {

        }
        /// <summary>
        /// Binds ten incoming ids to their static handlers. Request ids such as
        /// MSG_SPImBat_Betting_Request and MSG_SPImBat_Round_Request are only sent; round results
        /// arrive under MSG_SPImBat_Round_Impulse, and no betting reply id is bound here.
        /// </summary>
        public override void RegisterMessageHandler()
        {
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_SPImBattleInfo_Response, ImpulseSpanImBattle);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_SPImBat_Round_Impulse, ImpulseMatchRoundInfo);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_SPImBat_Battle_End_Imp, ImpulseImpBattleEnd);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_SPImBat_Member_Info_Sync, ImpluseImpBattleMemSyncInfo);
            // This line and the next send two different ids to two handlers, but both handlers
            // decode PBResponseSignInfo and call the same manager method, so a sign result is
            // applied as a fresh sign-info snapshot.
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_SPImBat_SignInfo_Response, OnSignInfoResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_SPImBat_Sign_Response, OnSignBattleResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_SPImBat_Join_Response, OnJoinBattleResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_SPImBat_BetInfo_Response, OnBetInfoResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_SPImBat_Watching_Response, OnWatchBattleResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_SPImBat_Start_Notice, OnSpanBattleOpenResponse);
        }

        //请求跨服数据
        public static void SendSpanBattleRequest()
        {
            // PBEmpty has no fields to set, so the message id alone identifies the request; round
            // info below is requested the same way.
            PBEmpty pb = new PBEmpty();
            SendToServer<PBEmpty>(EDalrotecMessageId.MSG_SPImBattleInfo_Request, pb);
        }
        //跨服主赛区信息
        public static void ImpulseSpanImBattle(ref T3Network.BitMemStream msg)
        {
            // The stream is passed by ref and ReadPB consumes it here; each handler reads exactly
            // one protobuf of the type expected for its id.
            PBMatchBasic pb = msg.ReadPB<PBMatchBasic>();
            Singleton<CrossGroupManager>.GetInstance().ImpulseSpanImBattle(pb);
        }

        /** 请求报名信息 */
        public static void SendSignInfoRequest(bool force)
        {
            PBRequireSignInfo pb = new PBRequireSignInfo();
            // The force flag is passed through unchanged; what it changes is decided on the server
            // side.
            pb.force = force;
            SendToServer<PBRequireSignInfo>(EDalrotecMessageId.MSG_SPImBat_SignInfo_Request, pb);
        }
        /** 接收报名信息 */
        public static void OnSignInfoResponse(ref T3Network.BitMemStream msg)
        {
            PBResponseSignInfo pb = msg.ReadPB<PBResponseSignInfo>();
            Singleton<CrossGroupManager>.GetInstance().OnSignInfoResponse(pb);
        }
        /** 发起报名 */
        public static void SendSignBattleRequest(int biddingCost)
        {
            PBRequireSignBattle pb = new PBRequireSignBattle();
            // The caller's biddingCost travels in the append_cost field.
            pb.append_cost = biddingCost;
            SendToServer<PBRequireSignBattle>(EDalrotecMessageId.MSG_SPImBat_Sign_Request, pb);
        }
        /** 接收报名反馈 */
        public static void OnSignBattleResponse(ref T3Network.BitMemStream msg)
        {
            // Decoded as PBResponseSignInfo, the same type OnSignInfoResponse reads, and handed to
            // the manager's sign-info path.
            PBResponseSignInfo pb = msg.ReadPB<PBResponseSignInfo>();
            Singleton<CrossGroupManager>.GetInstance().OnSignInfoResponse(pb);
        }
        /** 发起跨服赛轮次信息请求 */
        public static void SendMatchRoundInfoRequest()
        {
            PBEmpty pb = new PBEmpty();
            SendToServer<PBEmpty>(EDalrotecMessageId.MSG_SPImBat_Round_Request, pb);
        }
        /** 收到赛轮次信息 */
        public static void ImpulseMatchRoundInfo(ref T3Network.BitMemStream msg)
        {
            PBMatchRound pb = msg.ReadPB<PBMatchRound>();
            Singleton<CrossGroupManager>.GetInstance().ImpulseMatchRoundInfo(pb);
        }
        /** 收到跨服赛结榜 */
        public static void ImpulseImpBattleEnd(ref T3Network.BitMemStream msg)
        {
            PBImpBattleEnd pb = msg.ReadPB<PBImpBattleEnd>();
            Singleton<CrossGroupManager>.GetInstance().ImpulseImpBattleEnd(pb);
        }
        /** 跨服战斗中成员实时战斗信息 */
        public static void ImpluseImpBattleMemSyncInfo(ref T3Network.BitMemStream msg)
        {
            PBIMBattleMemberSync pb = msg.ReadPB<PBIMBattleMemberSync>();
            Singleton<CrossGroupManager>.GetInstance().ImpluseImpBattleMemSyncInfo(pb);
        }
        /** 发起跨服赛加入 */
        public static void SendJoinBattleRequest(ulong battleId)
        {
            PBRequireJoinBattle pb = new PBRequireJoinBattle();
            // battleId is the 64-bit id of the battle to join; the outcome comes back through
            // OnJoinBattleResponse.
            pb.battle_id = battleId;
            SendToServer<PBRequireJoinBattle>(EDalrotecMessageId.MSG_SPImBat_Join_Request, pb);
        }
        /** 接收加入跨服赛反馈 */
        public static void OnJoinBattleResponse(ref T3Network.BitMemStream msg)
        {
            PBResponseJoinBattle pb = msg.ReadPB<PBResponseJoinBattle>();
            Singleton<CrossGroupManager>.GetInstance().OnJoinBattleResponse(pb);
        }
        /** 发起跨服赛押注信息请求 */
        public static void SendBetInfoRequest()
        {
            // The bet-info request is sent with a freshly created PBSpanbtlBetInfoRequest and no
            // fields set.
            PBSpanbtlBetInfoRequest pb = new PBSpanbtlBetInfoRequest();
            SendToServer<PBSpanbtlBetInfoRequest>(EDalrotecMessageId.MSG_SPImBat_BetInfo_Request, pb);
        }
        /** 接收下注信息反馈 */
        public static void OnBetInfoResponse(ref T3Network.BitMemStream msg)
        {
            PBSpanbtlBetInfoResponse pb = msg.ReadPB<PBSpanbtlBetInfoResponse>();
            Singleton<CrossGroupManager>.GetInstance().OnBetInfoResponse(pb);
        }
        /** 发送下注指令 */
        public static void SendConfirmBetRequest(ulong guildID, uint index)
        {
            PBSpanbtlBettingRequest pb = new PBSpanbtlBettingRequest();
            pb.guild_id = guildID;
            // The uint index parameter is sent as bet_lv, with guildID naming the guild the bet is
            // placed on.
            pb.bet_lv = index;
            SendToServer<PBSpanbtlBettingRequest>(EDalrotecMessageId.MSG_SPImBat_Betting_Request, pb);
        }
        /** 发起跨服赛观战请求 */
        public static void OnWatchBattleRequest(ulong battleID)
        {
            // Despite the On prefix, this method sends the watch request rather than handling a
            // reply; its reply id is bound to OnWatchBattleResponse.
            PBRequireWatchingBattle pb = new PBRequireWatchingBattle();
            pb.battle_id = battleID;
            SendToServer<PBRequireWatchingBattle>(EDalrotecMessageId.MSG_SPImBat_Watching_Request, pb);
        }
        /** 跨服赛观战反馈 */
        public static void OnWatchBattleResponse(ref T3Network.BitMemStream msg)
        {
        }
        /** 跨服赛开启通知 */
        public static void OnSpanBattleOpenResponse(ref T3Network.BitMemStream msg)
        {
            // The start notice is pushed by the server under MSG_SPImBat_Start_Notice and
            // forwarded to the manager like the other notices.
            PBMsgSpanBattleStartNotice pb = msg.ReadPB<PBMsgSpanBattleStartNotice>();
            Singleton<CrossGroupManager>.GetInstance().OnSpanBattleOpenResponse(pb);
        }

    }
}
