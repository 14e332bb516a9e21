using System.Collections.Generic;
using T3Network;

namespace T3MsgHandle
{
    /// <summary>
    /// NPC (bot) dialogue requests, named messages of the BOTCHAT group.
    /// </summary>
    public class MsgBotChat : MsgSuperFather
    {
        public override void RegisterMessageHandler()
        {
            AddMessageHandler("BOTCHAT:NPC_FUNCTION", impulseNpcFunction);
        }

        /// <summary>
        /// The server's answer to getNpcFunctionInfo: the NPC's name, then the count of its
        /// functions and each function's fields in NpcFuncItem's order.
        /// </summary>
        private void impulseNpcFunction(ref BitMemStream stream)
        {
            string npcName = string.Empty;
            uint count = 0;
            stream.Serial(ref npcName);
            stream.Serial(ref count);
            List<NpcFuncItem> funcList = new List<NpcFuncItem>();
            for (uint i = 0; i < count; i++)
            {
                NpcFuncItem item = new NpcFuncItem();
                stream.Serial(ref item.mBtnName);
                stream.Serial(ref item.Description);
                stream.Serial(ref item.RequestLevel);
                stream.Serial(ref item.mPramID);
                stream.Serial(ref item.mPram0);
                stream.Serial(ref item.Event);
                stream.Serial(ref item.Switch);
                funcList.Add(item);
            }
            NpcFunctionManager.Instance.OnNpcFunctionInfo(npcName, funcList);
        }

        /// <summary>
        /// flag 1 shows the vip mark beside the player's name, 0 hides it.
        /// </summary>
        public static void sendChangeVipNameFlag(byte flag)
        {
            MsgClient.mOutMsg.Reset();
            BitMemStream outMsg = MsgClient.mOutMsg;
            if (GenericXmlMsgHeaderManager.Instance.PushNameToStream("BOTCHAT:VIP_NAME_FLAG", ref outMsg))
            {
                outMsg.Serial(ref flag);
                PushToServer(outMsg);
            }
        }

        /// <summary>
        /// Asks the NPC to repair the player's equipment.
        /// </summary>
        public static void sendRepairUI()
        {
            MsgClient.mOutMsg.Reset();
            BitMemStream outMsg = MsgClient.mOutMsg;
            if (GenericXmlMsgHeaderManager.Instance.PushNameToStream("BOTCHAT:REPAIR", ref outMsg))
            {
                PushToServer(outMsg);
            }
        }

        /// <summary>
        /// Asks which functions the NPC offers; nothing is sent for an empty name.
        /// </summary>
        public static void getNpcFunctionInfo(string npcName)
        {
            if (string.IsNullOrEmpty(npcName))
                return;
            MsgClient.mOutMsg.Reset();
            BitMemStream outMsg = MsgClient.mOutMsg;
            if (GenericXmlMsgHeaderManager.Instance.PushNameToStream("BOTCHAT:NPC_FUNCTION", ref outMsg))
            {
                outMsg.Serial(ref npcName);
                PushToServer(outMsg);
            }
        }
    }
}
