/*
 * Sends warehouse change and unlock requests, keyed by bag slot and warehouse index or by
 * warehouse slot, and handles their responses. A ret_code of 1 counts as success; any other code
 * is shown through MessageCodeMgr and ends the handler. A successful change updates
 * PlayerInvManager and then raises a client event.
 */
using UnityEngine;
using T3Network;
using ZentaRix;
using FenteDex;
using Common;

namespace T3MsgHandle
{
    class MsgWareHouse : MsgSuperFather
    {

        public MsgWareHouse()
        {
        }

        public override void RegisterMessageHandler()
        {
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_Rep_ChangeRep_Response, ChangeRepRes);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_Rep_Unlock_Response,OnUnLockRepRes);
        }

        private void ChangeRepRes(ref BitMemStream msg)
        {
            PBRepChangeResponse rep =  msg.ReadPB<PBRepChangeResponse>();
            // Any code other than 1 is treated as a failure and shown as text, and the inventory
            // is left untouched.
            if(rep.ret_code !=1)
            {
                MessageCodeMgr.Instance.ShowMessage(rep.ret_code.ToString());
                return;
            }

            // The inventory is updated before GEChangeRepSuccess is queued, so listeners of that
            // event see the new warehouse contents.
            PlayerInvManager.Instance.OnMsgRepOneInfo(rep.rep_info);
            (Singleton<ClientEventManager>.GetInstance() as ClientEventManager).AddEvent(GameEventID.GEChangeRepSuccess);
           
        }

        /// <summary>
        /// 解锁
        /// </summary>
        /// <param name="msg"></param>
        private void OnUnLockRepRes(ref BitMemStream msg)
        {
            PBRepUnlockResponse rep = msg.ReadPB<PBRepUnlockResponse>();
            // Unlike ChangeRepRes, the failure path also passes code_param, so the shown message
            // can carry a server-supplied parameter.
            if (rep.ret_code != 1)
            {
                MessageCodeMgr.Instance.ShowServerMessageCode(rep.ret_code.ToString(), rep.code_param);
                return;

            }

        }
        public static void SendChanageRepRequest(int bgSlot,int repIndex)
        {
            PBRepChangeRequest req = new PBRepChangeRequest();
            req.bag_slot = bgSlot;
            req.rep_index = repIndex;
            SendToServer(EDalrotecMessageId.MSG_Rep_ChangeRep_Request, req);
        }
        public static void SendUnLockRequest(int repSlot)
        {
            PBRepUnlockRequest req = new PBRepUnlockRequest();
            req.rep_slot = repSlot;
            SendToServer(EDalrotecMessageId.MSG_Rep_Unlock_Request, req);
        }
    }
}
