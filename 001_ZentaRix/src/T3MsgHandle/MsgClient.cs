using System;
using System.Collections.Generic;
using Common;
using FenteDex;
using T3Network;
using ZentaRix;

namespace T3MsgHandle
{
    /// <summary>
    /// Client-session messages. mOutMsg is the one outgoing stream the handlers share: a sender
    /// pushes a message name and its body and sends it; NetManager.SendActionGeneric empties it.
    /// </summary>
    public class MsgClient : MsgSuperFather
    {
        public static BitMemStream mOutMsg = new BitMemStream();

        public override void RegisterMessageHandler()
        {
            AddMessageHandler("CONNECTION:USER_CHAR", ImpulseUserChar);
            AddMessageHandler("CONNECTION:USER_ROLE", ImpulseUserRole);
            AddMessageHandler("CONNECTION:READY", ImpulseServerReady);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_ChargeConfig_Response, OnChargeConfigResponse);
        }

        /// <summary>
        /// The player's place: server position (x, y, z), heading and map. A new map starts the
        /// scene load (GameClient.SetReferencePosition).
        /// </summary>
        public static void ImpulseUserChar(ref BitMemStream msg)
        {
            int x = 0, y = 0, z = 0;
            float heading = 0f;
            ushort mapId = 0;
            msg.Serial(ref x);
            msg.Serial(ref y);
            msg.Serial(ref z);
            msg.Serial(ref heading);
            msg.Serial(ref mapId);
            GameClient.GetInstance().SetReferencePosition(x, y, z, heading, mapId);
        }

        /// <summary>
        /// The player's role (PBMsgPlayerRoleBaseInfo): GameClient.CreateUser builds its entity.
        /// </summary>
        public static void ImpulseUserRole(ref BitMemStream msg)
        {
            GameClient.GetInstance().CreateUser(ref msg);
        }

        /// <summary>
        /// The server has sent what the player needs: the character windows close and the scene
        /// loads (GameStateManager.OnServerReady).
        /// </summary>
        public static void ImpulseServerReady(ref BitMemStream msg)
        {
            GameStateManager.GetInstance().OnServerReady(null);
        }

        /// <summary>
        /// Tells the server the player's own entity is built, so it starts sending the world.
        /// </summary>
        public static void SendLoadUserCompleteReport()
        {
            SendToServer<PBMsgClientLoadRoleOKReport>(EDalrotecMessageId.MSG_ClientLoadRoleOK_Report, new PBMsgClientLoadRoleOKReport());
        }

        /// <summary>
        /// Tells the server the new scene is loaded (or, on the same map, that the move is done).
        /// </summary>
        public static void LoadNewSceneComplete()
        {
            mOutMsg.Reset();
            BitMemStream outMsg = mOutMsg;
            if (GenericXmlMsgHeaderManager.Instance.PushNameToStream("CONNECTION:LOAD_SCENE_COMPLETE", ref outMsg))
            {
                ushort mapId = GameClient.GetInstance().MapID;
                outMsg.Serial(ref mapId);
                PushToServer(outMsg);
            }
        }

        /// <summary>
        /// Makes the entity datasetId of the dungeon say content in a speech bubble; nothing shows
        /// for an entity that is not there or an empty text.
        /// </summary>
        public static void FBTalk(uint datasetId, ref string content)
        {
            if (string.IsNullOrEmpty(content))
                return;
            EntityCL entity = EntityManager.GetInstance().GetEntityByDatasetId(datasetId);
            if (entity == null)
                return;
            CBubbleSpeakManager.GetInstance().ShowBubbleChat(entity, content);
        }

        /// <summary>
        /// Tells the server a store purchase went through, so it delivers the goods.
        /// </summary>
        public static void DoBuyNotify()
        {
            mOutMsg.Reset();
            BitMemStream outMsg = mOutMsg;
            if (GenericXmlMsgHeaderManager.Instance.PushNameToStream("CHARGE:BUY_NOTIFY", ref outMsg))
            {
                PushToServer(outMsg);
            }
        }

        /// <summary>
        /// Asks the server for its charge offers (GameSetting.UseRemoteChargeConfig); the answer
        /// fills ChargeManager's list.
        /// </summary>
        public static void SendChargeConfigRequest()
        {
            PBChargeConfigRequest request = new PBChargeConfigRequest();
            CharSummary charsum = GameClient.GetInstance().GetSelectChar();
            if (charsum != null)
            {
                request.char_id = charsum.CharID;
            }
            SendToServer(EDalrotecMessageId.MSG_ChargeConfig_Request, request);
        }

        public static void OnChargeConfigResponse(ref BitMemStream msg)
        {
            PBChargeConfigResponse response = msg.ReadPB<PBChargeConfigResponse>();
            if (response == null)
            {
                return;
            }
            Singleton<ChargeManager>.GetInstance().LoadChargeConfig(response.charge_conf);
        }

        /// <summary>
        /// Asks the login server (LoginConfig.RandomNameURL) for count random role names of the
        /// sex (already in the server's numbering). The answer, a PBMsgRandomNameRet in JSON, fills
        /// GameClient's random names and raises GEFillRoleName.
        /// </summary>
        public static void GetRandomRoleNameByHttp(int sex, int count)
        {
            string host = string.Format(xyjClient.LoginCfg.RandomNameURL, ServiceManager.GetInstance().ActiveLoginAddr);
            string url = string.Format(LoginManager.T3_MSG_RANDOM_NAME,
                host,
                LoginManager.GetInstance().UserId,
                PlatformManger.instance.TrueGameId,
                Uri.EscapeDataString(LoginManager.GetInstance().LoginCookie != null ? LoginManager.GetInstance().LoginCookie.TokenString : string.Empty),
                sex,
                count,
                ServiceManager.GetInstance().ActiveGatewayID);
            int time = (xyjClient.Setting.NetConfig != null) ? xyjClient.Setting.NetConfig.HttpLoginTimeout : LoginManager.RequestOutTime;
            HttpAccessorManager.GetInstance().StartRequestGet(url, OnRandomRoleNameResponse, time);
        }

        /// <summary>
        /// Empty, failed ("[error]") or unreadable answers and a ret_code other than 1 are dropped.
        /// </summary>
        public static void OnRandomRoleNameResponse(string response)
        {
            if (string.IsNullOrEmpty(response) || response.Contains("[error]"))
                return;
            PBMsgRandomNameRet ret;
            try
            {
                ret = System.Text.Json.JsonSerializer.Deserialize<PBMsgRandomNameRet>(response);
            }
            catch (System.Text.Json.JsonException)
            {
                return;
            }
            if (ret == null || ret.ret_code != T3ErrorDefine.ERROR_SUCCESS)
                return;
            if (GameClient.GetInstance().SerialRandomRoleNameByList(ret.name_list, (int)ret.sex))
            {
                ClientEventManager.GetInstance().AddEvent(GameEventID.GEFillRoleName);
            }
        }
    }
}
