/*
 * Connects world-level network messages to WorldLevelManager. The info response and the update
 * notice are decoded the same way and handed to the manager, and SendGetWorldLevelInfoRequest asks
 * the server about a list of world-level ids.
 */
using System.Collections.Generic;
using UnityEngine;
using FenteDex;
using ZentaRix;
namespace T3MsgHandle
{
    public class MsgWorldLevel : MsgSuperFather
    {
        public override void RegisterMessageHandler()
        {
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_WorldLevelInfo_Response, OnWorldLevelInfoResponse);
            // The notice body is read as a PBMsgWorldLevelInfoResponse, the same as the response.
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_WorldLevelUpdate_Notice, OnWorldLevelInfoResponse);
        }

        public static void OnWorldLevelInfoResponse(ref T3Network.BitMemStream msg) 
        {
            PBMsgWorldLevelInfoResponse vBody = msg.ReadPB<PBMsgWorldLevelInfoResponse>();
            // A body that fails to decode is dropped without updating the manager.
            if (vBody == null)
            {
                return;
            }
            Singleton<WorldLevelManager>.GetInstance().GetWorldLevelInfoFromServer(vBody);
        }

        public static void SendGetWorldLevelInfoRequest(List<int> list) 
        {
            // A null or empty id list sends nothing.
            if (list == null || list.Count == 0)
            {
                return;
            }
            PBMsgWorldLevelInfoRequest vBody = new PBMsgWorldLevelInfoRequest();
            vBody.wl_ids = list;
            SendToServer<PBMsgWorldLevelInfoRequest>(EDalrotecMessageId.MSG_WorldLevelInfo_Request, vBody);
        }
    }
}
