/*
 * Sends the client's dungeon, battlefield, pet battle, wedding dungeon and boating requests, and
 * routes the matching server answers and notices to the game managers. Incoming messages are
 * decoded as protobuf by message id and handed to a manager. Outgoing requests go one of two ways:
 * as protobuf through SendToServer, or as named messages. Named messages are built on the single
 * shared MsgClient.mOutMsg stream through BeginNamed and sent with PushToServer. Because every
 * named send reuses that stream, each one resets it and writes all its fields before pushing.
 */
using System;
using Common;
using FenteDex;
using T3Network;
using ZentaRix;

namespace T3MsgHandle
{
    /// <summary>
    /// Dungeons, the battlefield and the wedding dungeon. Requests with a protobuf body go out by
    /// message id; the older dungeon and battlefield requests are named messages on MsgClient.mOutMsg
    /// (nothing is sent when the message tree does not define the name).
    /// </summary>
    public class MsgDungeon : MsgSuperFather
    {
        /// <summary>
        /// Binds each incoming message id to one of the static handlers below. Only the ids listed
        /// here are handled by this class.
        /// </summary>
        public override void RegisterMessageHandler()
        {
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_WeddingDungeonInfo_Notice, OnWeddingDungeonInfoNotice);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_CreateWeddingDungeon_Notice, OnCreateWeddingDungeonNotice);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_EnterWeddingDungeonDialog_Notice, OnEnterWeddingDungeonDialogNotice);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_MultiBoatingStatus_Notice, OnMultiBoatingStatusNotice);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_DungeonPetPvERound_Notice, OnDungeonPetPvERoundNotice);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_PetBattleStarInfo_Notice, OnPetBattleStarInfoNotice);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_PetBattlePvPSettelUp_Notice, OnPetBattlePvPSettelUpNotice);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_DungeonRun_Notice, OnDungeonRunNotice);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_NewGroupMonsterCome_Notice, OnNewGroupMonsterComeNotice);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_DungeonList_Response, OnDungeonListResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_DungeonRush_Response, OnDungeonRushResponse);
        }

        /// <summary>
        /// The answer to SendGetDungeonListEx: the player's record of each stage and the chests.
        /// </summary>
        public static void OnDungeonListResponse(ref BitMemStream msg)
        {
            // ReadPB decodes the body. When it yields null, the message is dropped and no manager
            // is called; every handler below follows this same rule.
            PBMsgDungeonListResponse pb = msg.ReadPB<PBMsgDungeonListResponse>();
            if (pb != null)
                DungeonManager.GetInstance().OnDungeonList(pb);
        }

        /// <summary>
        /// The answer to SendDungeonRush: the rewards of each sweep (the sweep window shows them).
        /// </summary>
        public static void OnDungeonRushResponse(ref BitMemStream msg)
        {
            PBMsgDungeonRushResponse pb = msg.ReadPB<PBMsgDungeonRushResponse>();
            // Sweep rewards go to the region map manager, not to DungeonManager.
            if (pb != null)
                CRegionMapManager.GetInstance().SetRushList(pb);
        }

        /// <summary>
        /// The dungeon the player is in runs (with its time left) or has ended.
        /// </summary>
        public static void OnDungeonRunNotice(ref BitMemStream msg)
        {
            PBMsgDungeonRunNotice pb = msg.ReadPB<PBMsgDungeonRunNotice>();
            if (pb != null)
                DungeonManager.GetInstance().OnDungeonRunNotice(pb);
        }

        /// <summary>
        /// A new wave of monsters in the tower: its number of the total.
        /// </summary>
        public static void OnNewGroupMonsterComeNotice(ref BitMemStream msg)
        {
            PBMsgNewGroupMonsterComeNotice pb = msg.ReadPB<PBMsgNewGroupMonsterComeNotice>();
            if (pb != null)
                SkyFightManager.GetInstance().ImpulseMonsterWaveInfo(pb);
        }

        public static void OnWeddingDungeonInfoNotice(ref BitMemStream msg)
        {
            PBMsgWeddingDungeonInfoNotice pb = msg.ReadPB<PBMsgWeddingDungeonInfoNotice>();
            if (pb != null)
                MarryManager.GetInstance().SetMarryDungeonInfo(pb);
        }

        public static void OnCreateWeddingDungeonNotice(ref BitMemStream msg)
        {
            PBMsgCreateWeddingDungeonNotice pb = msg.ReadPB<PBMsgCreateWeddingDungeonNotice>();
            if (pb != null)
                MarryManager.GetInstance().OnPaterEnter(pb);
        }

        public static void OnEnterWeddingDungeonDialogNotice(ref BitMemStream msg)
        {
            PBMsgEnterWeddingDungeonDialogNotice pb = msg.ReadPB<PBMsgEnterWeddingDungeonDialogNotice>();
            if (pb != null)
                MarryManager.GetInstance().InviteMarryNotice(pb);
        }

        public static void OnMultiBoatingStatusNotice(ref BitMemStream msg)
        {
            PBMsgMultiBoatingStatusNotice pb = msg.ReadPB<PBMsgMultiBoatingStatusNotice>();
            if (pb != null)
                BambooManager.GetInstance().NoticeOtherStartBoat(pb);
        }

        public static void OnDungeonPetPvERoundNotice(ref BitMemStream msg)
        {
            PBMsgDungeonPetPvERoundNotice pb = msg.ReadPB<PBMsgDungeonPetPvERoundNotice>();
            if (pb != null)
                CPetBattleManager.GetInstance().OnPetPvERoundResponse(pb);
        }

        /// <summary>
        /// The stars of the pet PvE stages, the answer to SendPetPvEStarRequest.
        /// </summary>
        public static void OnPetBattleStarInfoNotice(ref BitMemStream msg)
        {
            PBMsgPetBattleStarInfoNotice pb = msg.ReadPB<PBMsgPetBattleStarInfoNotice>();
            if (pb != null)
                CPetBattleManager.GetInstance().OnPetPvEStarResponse(pb);
        }

        /// <summary>
        /// The result of a pet PvP fight started with SendPetPvPBattleRequest.
        /// </summary>
        public static void OnPetBattlePvPSettelUpNotice(ref BitMemStream msg)
        {
            PBMsgPetBattlePvPSettelUpNotice pb = msg.ReadPB<PBMsgPetBattlePvPSettelUpNotice>();
            if (pb != null)
                CPetBattleManager.GetInstance().OnPetPvPResultNotice(pb);
        }

        // Starts the named message on the shared stream; false when the name is not defined.
        private static bool BeginNamed(string name, out BitMemStream outMsg)
        {
            // The reset must come first. The stream is shared by every named request, so without
            // it the bytes of the previous request would sit ahead of the new header.
            MsgClient.mOutMsg.Reset();
            // outMsg refers to that same shared stream, so fields the caller serializes next land
            // right after the name header.
            outMsg = MsgClient.mOutMsg;
            // When the name is not defined, this returns false and callers send nothing. The
            // stream is then left reset but unsent.
            return GenericXmlMsgHeaderManager.Instance.PushNameToStream(name, ref outMsg);
        }

        private static void SendNamed(string name)
        {
            BitMemStream outMsg;
            // Used for named requests that carry no fields after the name.
            if (BeginNamed(name, out outMsg))
                PushToServer(outMsg);
        }

        /// <summary>
        /// Enters the dungeon sheetId. fromPanel is true for an entry from the dungeon panels and
        /// false for a direct entry (an NPC or UI link).
        /// </summary>
        public static void SendEnterDungeonEx(uint sheetId, bool fromPanel = true)
        {
            BitMemStream outMsg;
            if (BeginNamed("DUNGEON:ENTER", out outMsg))
            {
                // The receiver reads the sheet id first and the panel flag second, so these two
                // writes must stay in this order.
                outMsg.Serial(ref sheetId);
                outMsg.Serial(ref fromPanel);
                PushToServer(outMsg);
            }
        }

        public static void SendGetDungeonListEx()
        {
            SendNamed("DUNGEON:GET_LIST");
        }

        /// <summary>
        /// Sweeps the dungeon: type 1 sweeps once, type 2 sweeps times times.
        /// </summary>
        public static void SendDungeonRush(uint sheetId, int type, int times)
        {
            // A zero or negative count returns here, before the shared stream is touched.
            if (times <= 0)
                return;
            BitMemStream outMsg;
            if (BeginNamed("DUNGEON:RUSH", out outMsg))
            {
                // The type is narrowed to one byte and times to 16 bits, so only their low bits
                // are written. For example, times 65537 goes out as 1, and type 257 goes out as 1.
                byte rushType = (byte)type;
                ushort rushTimes = (ushort)times;
                // Written in the order sheet id, rush type, rush count.
                outMsg.Serial(ref sheetId);
                outMsg.Serial(ref rushType);
                outMsg.Serial(ref rushTimes);
                PushToServer(outMsg);
            }
        }

        public static void SendDungeonResetCount(uint sheetId)
        {
            BitMemStream outMsg;
            if (BeginNamed("DUNGEON:RESET_COUNT", out outMsg))
            {
                // The sheet id is the only field after the name.
                outMsg.Serial(ref sheetId);
                PushToServer(outMsg);
            }
        }

        public static void SendDungeonRegionChest(uint regionId)
        {
            BitMemStream outMsg;
            if (BeginNamed("DUNGEON:REGION_CHEST", out outMsg))
            {
                outMsg.Serial(ref regionId);
                PushToServer(outMsg);
            }
        }

        public static void SendDungeonRoadChest(uint regionId, int index)
        {
            BitMemStream outMsg;
            if (BeginNamed("DUNGEON:ROAD_CHEST", out outMsg))
            {
                // The region id is written before the chest index.
                outMsg.Serial(ref regionId);
                outMsg.Serial(ref index);
                PushToServer(outMsg);
            }
        }

        public static void SendEndNewVillageRequest()
        {
            SendNamed("DUNGEON:END_NEW_VILLAGE");
        }

        public static void RequestWildBossInfo(uint bookId)
        {
            BitMemStream outMsg;
            if (BeginNamed("DUNGEON:WILD_BOSS_INFO", out outMsg))
            {
                // The book id is the only field after the name.
                outMsg.Serial(ref bookId);
                PushToServer(outMsg);
            }
        }

        /// <summary>
        /// Takes the player to the world boss of the player's own camp.
        /// </summary>
        public static void SendWorldBossEnterRequest()
        {
            PBMsgWorldBossToCampRequest pb = new PBMsgWorldBossToCampRequest();
            UserEntity user = EntityManager.GetInstance().GetUserEntity();
            // When there is no user entity, the camp sent is 0.
            pb.camp_type = user != null ? user.mSSCampType : 0;
            // The role id sent is UserRoleId shifted right by 24 bits and cast to uint. For
            // example, a UserRoleId of 0x05000123 sends 5.
            pb.role_id = (uint)(GameClient.GetInstance().UserRoleId >> 24);
            SendToServer<PBMsgWorldBossToCampRequest>(EDalrotecMessageId.MSG_WorldBossToCamp_Request, pb);
        }

        /// <summary>
        /// Leaves the dungeon the player is in.
        /// </summary>
        public static void SendDungeonLeaveRequest()
        {
            // The body is empty because the message id alone identifies the request; the same
            // holds for the other sends below that pass a new empty message.
            SendToServer<PBMsgDungeonLeaveRequest>(EDalrotecMessageId.MSG_DungeonLeave_Request, new PBMsgDungeonLeaveRequest());
        }

        public static void SendEnterLinkDungeonRequest()
        {
            SendToServer<PBMsgEnterLinkDungeonRequest>(EDalrotecMessageId.MSG_EnterLinkDungeon_Request, new PBMsgEnterLinkDungeonRequest());
        }

        #region 战场
        public static void SendBtlTryHarvest(uint materialSheetId, uint datasetId)
        {
            BitMemStream outMsg;
            if (BeginNamed("BATTLEFIELD:TRY_HARVEST", out outMsg))
            {
                // Written in the order material sheet id, then dataset id.
                outMsg.Serial(ref materialSheetId);
                outMsg.Serial(ref datasetId);
                PushToServer(outMsg);
            }
        }

        public static void SendBtlCancelHarverst(uint materialSheetId)
        {
            BitMemStream outMsg;
            if (BeginNamed("BATTLEFIELD:CANCEL_HARVEST", out outMsg))
            {
                outMsg.Serial(ref materialSheetId);
                PushToServer(outMsg);
            }
        }

        public static void SendBtlDeliverMaterial(int campId)
        {
            BitMemStream outMsg;
            if (BeginNamed("BATTLEFIELD:DELIVER_MATERIAL", out outMsg))
            {
                // The camp id is serialized as a signed int, while most ids in this class are
                // uint.
                outMsg.Serial(ref campId);
                PushToServer(outMsg);
            }
        }

        public static void SendBtlInspireRequest(uint index)
        {
            BitMemStream outMsg;
            if (BeginNamed("BATTLEFIELD:INSPIRE", out outMsg))
            {
                outMsg.Serial(ref index);
                PushToServer(outMsg);
            }
        }

        public static void SendBtlCancelMatch()
        {
            SendNamed("BATTLEFIELD:CANCEL_MATCH");
        }

        public static void SendOpCollectionRequest(int opType, int datasetId)
        {
            BitMemStream outMsg;
            if (BeginNamed("BATTLEFIELD:OP_COLLECTION", out outMsg))
            {
                // Written in the order operation type, then dataset id, both as int.
                outMsg.Serial(ref opType);
                outMsg.Serial(ref datasetId);
                PushToServer(outMsg);
            }
        }

        public static void SendOpBenchRequest(Common.PBOpBenchType opType, int benchId)
        {
            BitMemStream outMsg;
            if (BeginNamed("BATTLEFIELD:OP_BENCH", out outMsg))
            {
                // The enum is copied into an int local, so its numeric value is written as an int
                // ahead of the bench id.
                int op = (int)opType;
                outMsg.Serial(ref op);
                outMsg.Serial(ref benchId);
                PushToServer(outMsg);
            }
        }
        #endregion 战场

        #region 宠物战斗
        public static void SendPetPvPBattleRequest(uint roleId, bool isRobot)
        {
            PBMsgPetBattleFightRequest pb = new PBMsgPetBattleFightRequest();
            // The roleId argument goes into the key field of the body.
            pb.key = roleId;
            pb.is_robot = isRobot;
            SendToServer<PBMsgPetBattleFightRequest>(EDalrotecMessageId.MSG_PetBattleFight_Request, pb);
        }

        public static void SendPetPvEStarRequest()
        {
            SendToServer<PBMsgDungeonStarInfoRequest>(EDalrotecMessageId.MSG_DungeonStarInfo_Request, new PBMsgDungeonStarInfoRequest());
        }

        public static void SendPetBattleSkipRequest()
        {
            SendToServer<PBMsgDungeonSkipRequest>(EDalrotecMessageId.MSG_DungeonSkip_Request, new PBMsgDungeonSkipRequest());
        }
        #endregion 宠物战斗

        #region 婚礼副本
        /// <summary>
        /// isBrideOrHusband is true when one of the couple enters their own wedding.
        /// </summary>
        public static void SendEnterWeddingDungeonRequest(uint dungeonId, int campId, bool isBrideOrHusband = true)
        {
            PBMsgEnterWeddingDungeonRequest pb = new PBMsgEnterWeddingDungeonRequest();
            // The dungeon id goes into instance_num, as it does in the guild and friend invites
            // below.
            pb.instance_num = dungeonId;
            pb.camp_id = campId;
            pb.is_bride_or_husband = isBrideOrHusband;
            SendToServer<PBMsgEnterWeddingDungeonRequest>(EDalrotecMessageId.MSG_EnterWeddingDungeon_Request, pb);
        }

        public static void SendCreateWeddingDungeonRequest()
        {
            SendToServer<PBMsgCreateWeddingDungeonRequest>(EDalrotecMessageId.MSG_CreateWeddingDungeon_Request, new PBMsgCreateWeddingDungeonRequest());
        }

        public static void SendBeginPerformWeddingRequest()
        {
            SendToServer<PBMsgBeginPerformWeddingRequest>(EDalrotecMessageId.MSG_BeginPerformWedding_Request, new PBMsgBeginPerformWeddingRequest());
        }

        public static void SendDungeonBuyWeddingCandyRequest()
        {
            SendToServer<PBMsgDungeonBuyWeddingCandyRequest>(EDalrotecMessageId.MSG_DungeonBuyWeddingCandy_Request, new PBMsgDungeonBuyWeddingCandyRequest());
        }

        public static void SendDungeonWeddingDrawRequest(PBWeddingDrawType drawType)
        {
            PBMsgDungeonWeddingDrawRequest pb = new PBMsgDungeonWeddingDrawRequest();
            // The draw type enum is set on the body as is; the protobuf layer encodes it.
            pb.draw_type = drawType;
            SendToServer<PBMsgDungeonWeddingDrawRequest>(EDalrotecMessageId.MSG_DungeonWeddingDraw_Request, pb);
        }

        public static void SendBuyWeddingPlayerNumRequest()
        {
            SendToServer<PBMsgBuyWeddingPlayerNumRequest>(EDalrotecMessageId.MSG_BuyWeddingPlayerNum_Request, new PBMsgBuyWeddingPlayerNumRequest());
        }

        /// <summary>
        /// Invites the player's guild to the wedding dungeon, in the player's camp.
        /// </summary>
        public static void SendRequireGuildWeddingDungeonRequest(uint dungeonId)
        {
            PBMsgRequireGuildWeddingDungeonRequest pb = new PBMsgRequireGuildWeddingDungeonRequest();
            pb.instance_num = dungeonId;
            UserEntity user = EntityManager.GetInstance().GetUserEntity();
            // When there is no user entity, the camp sent is 0, the same fallback as
            // SendWorldBossEnterRequest.
            pb.camp_id = user != null ? user.mSSCampType : 0;
            SendToServer<PBMsgRequireGuildWeddingDungeonRequest>(EDalrotecMessageId.MSG_RequireGuildWeddingDungeon_Request, pb);
        }

        public static void SendRequireFriendWeddingDungeonRequest(ulong friendFullId, uint dungeonId)
        {
            PBMsgRequireFriendWeddingDungeonRequest pb = new PBMsgRequireFriendWeddingDungeonRequest();
            // The friend is identified by a 64-bit full id, unlike the 32-bit role ids used
            // elsewhere in this class.
            pb.friend_full_id = friendFullId;
            pb.instance_num = dungeonId;
            SendToServer<PBMsgRequireFriendWeddingDungeonRequest>(EDalrotecMessageId.MSG_RequireFriendWeddingDungeon_Request, pb);
        }
        #endregion 婚礼副本

        #region 竹筏
        public static void SendMultiBoatingReplyRequest(uint roleId, PBBoatingReply reply)
        {
            PBMsgMultiBoatingReplyRequest pb = new PBMsgMultiBoatingReplyRequest();
            // roleId and reply are copied into the body unchanged.
            pb.role_id = roleId;
            pb.reply = reply;
            SendToServer<PBMsgMultiBoatingReplyRequest>(EDalrotecMessageId.MSG_MultiBoatingReply_Request, pb);
        }

        public static void SendMultiBoatingEndRequest()
        {
            SendToServer<PBMsgMultiBoatingEndRequest>(EDalrotecMessageId.MSG_MultiBoatingEnd_Request, new PBMsgMultiBoatingEndRequest());
        }
        #endregion 竹筏
    }
}
