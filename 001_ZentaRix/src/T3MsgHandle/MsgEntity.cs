using System.Collections.Generic;
using FenteDex;
using T3Network;
using ZentaRix;

namespace T3MsgHandle
{
    /// <summary>
    /// Information about other players' characters: what the menus, rank lists and duels show.
    /// </summary>
    public class MsgEntity : MsgSuperFather
    {
        public override void RegisterMessageHandler()
        {
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_CharInfo_Response, OnCharInfoResponse);
        }

        /// <summary>
        /// The reply goes to OtherCharManager, which shows what the request's show type asked for.
        /// </summary>
        public static void OnCharInfoResponse(ref BitMemStream msg)
        {
            GameClient.GetInstance().SerialOtherChar(ref msg);
        }

        /// <summary>
        /// Asks for a character's information. showType (an OtherCharShowType) comes back in the
        /// reply's client id; getTypes null asks for everything; petId names the pet of a pet request;
        /// gatewayId is the server the character is on (0: the player's own).
        /// </summary>
        public static void SendCharInfoGet(ulong charId, uint showType, List<PBEGetCharInfoType> getTypes = null, ulong petId = 0, uint gatewayId = 0)
        {
            PBMsgCharInfoResquest pb = new PBMsgCharInfoResquest();
            pb.char_id = charId;
            pb.client_id = (int)showType;
            pb.pet_id = petId;
            pb.gateway_id = gatewayId;
            if (getTypes != null)
            {
                pb.get_type.AddRange(getTypes);
            }
            SendToServer<PBMsgCharInfoResquest>(EDalrotecMessageId.MSG_CharInfo_Request, pb);
        }

        public static void SendRankPetInfoRequest(ulong charId)
        {
            PBMsgRankPetInfoResquest pb = new PBMsgRankPetInfoResquest();
            pb.char_id = charId;
            SendToServer<PBMsgRankPetInfoResquest>(EDalrotecMessageId.MSG_RankPetInfo_Request, pb);
        }

        /// <summary>
        /// The server answers with the player's battle score (CUserBattleScore.Serial reads it).
        /// </summary>
        public static void SendBattleScoreRequire()
        {
            MsgClient.mOutMsg.Reset();
            BitMemStream outMsg = MsgClient.mOutMsg;
            if (GenericXmlMsgHeaderManager.Instance.PushNameToStream("BATTLE_SCORE:REQUIRE", ref outMsg))
            {
                PushToServer(outMsg);
            }
        }
    }
}
