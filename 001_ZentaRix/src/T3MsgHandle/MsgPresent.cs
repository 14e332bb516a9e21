/*
 * Connects the present list messages to PresentManager and sends present requests. The two
 * incoming list messages are passed on unread, so PresentManager parses the whole body from the
 * stream. Outgoing requests reset the shared MsgClient.mOutMsg, write the header name and any
 * body, then push. An unknown name is logged instead of sent.
 */
using ZentaRix;

namespace T3MsgHandle
{
    using FenteDex;
    using T3Network;
    using UnityEngine;

    internal class MsgPresent : MsgSuperFather
    {
        public MsgPresent()
        {
          
        }



        public override void RegisterMessageHandler()
        {
            // The plain and EX list variants go to separate PresentManager readers,
            // ImpulsePersentList and ImpulsePersentListEx.
            AddMessageHandler("PRESENT:PUSH_PRESENT_LIST", new MsgHeaderDelegate(ImpulsePresents));
            AddMessageHandler("PRESENT:PUSH_PRESENT_LISTEX", new MsgHeaderDelegate(ImpulsePresentsEx));
        }

        #region 消息接收

        public static void ImpulsePresentsEx(ref BitMemStream impulse)
        {
            PresentManager.GetInstance().ImpulsePersentListEx(ref impulse);
        }

        public static void ImpulsePresents(ref BitMemStream impulse)
        {           
            PresentManager.GetInstance().ImpulsePersentList(ref impulse);
        }

        #endregion

        #region  消息发送

       /// <summary>
       /// 请求领取活动奖励
       /// </summary>
       /// <param name="activeId"></param>
        public static void SendGetPresent(uint activeId)
        {
            // This works on the shared buffer, so it is reset before the name is written. The body
            // is the uint activeId only.
            BitMemStream outMsg = MsgClient.mOutMsg;
            {
                outMsg.Reset();
                string msgName = "PRESENT:GET_PRESENT";
                if (GenericXmlMsgHeaderManager.Instance.PushNameToStream(msgName, ref outMsg))
                {
                    outMsg.Serial(ref activeId);
                    PushToServer(outMsg, false);
                }
                else
                {
                    Common.DebugLog.Log("Msg definition:" + msgName + " does not exist.");
                }
            }
        }


        /// <summary>
        /// 请求所有活动列表
        /// </summary>
        public static void SendGetPresentList()
        {
            // Header-only request: nothing is written after the name before pushing.
            BitMemStream outMsg = MsgClient.mOutMsg;
            {
                outMsg.Reset();
                string msgName = "PRESENT:REQUIRE_PRESENT_LIST";
                if (GenericXmlMsgHeaderManager.Instance.PushNameToStream(msgName, ref outMsg))
                {
                    PushToServer(outMsg, false);
                }
                else
                {
                    Common.DebugLog.Log("Msg definition:" + msgName + " does not exist.");
                }
            }
        }

        #endregion

    }

}
