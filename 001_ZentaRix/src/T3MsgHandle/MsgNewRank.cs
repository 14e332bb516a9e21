/*
 * Sends the rank request and passes the four rank replies to RankNewManager. Each reply handler
 * decodes its protobuf body and forwards it only if decoding succeeded. Board lists are handed
 * over whole, while both own-place replies go to OnRankMine with a flag that tells player from
 * guild.
 */
using FenteDex;
using T3Network;
using T3StringManager;
using ZentaRix;

namespace T3MsgHandle
{
    /// <summary>
    /// Rank lists: the request for a board (a scope and a rank type), the board's players or
    /// guilds and the player's or his guild's place on it, handed to RankNewManager.
    /// </summary>
    public class MsgNewRank : MsgSuperFather
    {
        /// <summary>
        /// Each of the four reply ids maps to exactly one static handler below.
        /// </summary>
        public override void RegisterMessageHandler()
        {
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_CharRank_Response, OnCharRankResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_GuildRank_Response, OnGuildRankResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_CharMineRank_Response, OnCharMineRankResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_GuildMineRank_Response, OnGuildMineRankResponse);
        }

        public static void SendRankInfoRequest(ERankScope scope, ERankType type)
        {
            PBMsgRankInfoRequest pb = new PBMsgRankInfoRequest();
            // The enums travel as their int values and the handlers cast them back, so client and
            // server must keep the same enum numbering.
            pb.rank_scope = (int)scope;
            pb.rank_ty = (int)type;
            SendToServer<PBMsgRankInfoRequest>(EDalrotecMessageId.MSG_RankInfo_Request, pb);
        }

        public static void OnCharRankResponse(ref BitMemStream msg)
        {
            PBMsgCharRankResponse pb = msg.ReadPB<PBMsgCharRankResponse>();
            // ReadPB returns null when the body is missing or does not decode, so a bad frame is
            // dropped here before it reaches the manager.
            if (pb != null)
                RankNewManager.GetInstance().OnCharRankResponse(pb);
        }

        public static void OnGuildRankResponse(ref BitMemStream msg)
        {
            PBMsgGuildRankResponse pb = msg.ReadPB<PBMsgGuildRankResponse>();
            if (pb != null)
                RankNewManager.GetInstance().OnGuildRankResponse(pb);
        }

        public static void OnCharMineRankResponse(ref BitMemStream msg)
        {
            PBMsgCharMineRankResponse pb = msg.ReadPB<PBMsgCharMineRankResponse>();
            // False marks the player's own place; the guild handler makes the same call with true.
            if (pb != null)
                RankNewManager.GetInstance().OnRankMine((ERankScope)pb.rank_scope, (ERankType)pb.rank_ty, pb.rank_mine, false);
        }

        public static void OnGuildMineRankResponse(ref BitMemStream msg)
        {
            PBMsgGuildMineRankResponse pb = msg.ReadPB<PBMsgGuildMineRankResponse>();
            if (pb != null)
                RankNewManager.GetInstance().OnRankMine((ERankScope)pb.rank_scope, (ERankType)pb.rank_ty, pb.rank_mine, true);
        }

        /// <summary>
        /// The display name of camp campType (the SSCamp strings, as the chat headers use).
        /// </summary>
        public static string GetCurCampName(int campType)
        {
            // The key is the prefix plus the number: campType 2 looks up SSCamp2.
            return StringManagerParser.instance().GetStaticStringVal("SSCamp" + campType);
        }
    }
}
