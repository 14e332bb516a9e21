using System;
using Client;
using T3Network;
using FenteDex;
using Common;

namespace T3MsgHandle
{
    /// <summary>
    /// Base for every handler group. Named messages go into this instance's _HandlerList, and proto
    /// ids go straight to the DalrotecMessageManager singleton.
    /// </summary>
    public abstract class MsgSuperFather
    {
        public class MsgAndHandler
        {
            internal string Name;
            internal MsgHeaderDelegate Callback;
            public MsgAndHandler(string name, MsgHeaderDelegate callback)
            {
                Name = name;
                Callback = callback;
            }
        }
        internal System.Collections.Generic.List<MsgAndHandler> _HandlerList = new System.Collections.Generic.List<MsgAndHandler>();
        // 默认的消息发送错误的公共错误
        public enum CallResult
        {
            Fail = 0,   			// 失败
            Success = 1,  			// 成功
            FAILED_WITH_NOTIP = 4, 	// 失败且没有提示
            enMount_FlyTypeError = 45217, // 飞行模式错误
            enMount_IsRidingThisMount = 45010, // 正在骑乘该坐骑
        }

        // 公共proto消息类型，消息公共部分
        protected static ZentaRix.GameplayMessage m_DalrotecMessage = new ZentaRix.GameplayMessage();
		public abstract void RegisterMessageHandler();
        protected MsgSuperFather()
        {
        }
        /// <summary>
        /// Only appends to _HandlerList. This class never calls the callback itself. A name added
        /// twice is kept twice.
        /// </summary>
        protected void AddMessageHandler(string name, MsgHeaderDelegate callback)
        {
            MsgAndHandler handler = new MsgAndHandler(name, callback);
	        _HandlerList.Add(handler);
        }
		/// <summary>
		/// 添加GleoMessage msgId 函数 
		/// </summary>
		protected void AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId msgId, MsgHeaderDelegate callback)
		{
			// The id is cast to UInt32 before it reaches the shared manager, so every subclass
			// shares one id space.
			DalrotecMessageManager.Instance.AddDalrotecMessageHandler((UInt32)msgId, callback);
		}
        protected int GetMessageCode()
        {
            return DalrotecMessageManager.Instance.MessageCode;
        }

        /// <summary>
        /// The sendNow flag is not passed on to SendActionGeneric.
        /// </summary>
        protected static bool PushToServer(BitMemStream outMsg, bool sendNow = false)
        {
            return GameClient.Instance.GetNetManager().SendActionGeneric(outMsg);
        }

		/// <summary>
		/// m_DalrotecMessage is one static object shared by all subclasses. Each send rebuilds and then
		/// sends it, so sends from different threads at the same time would overwrite each other's
		/// content.
		/// </summary>
		protected static bool SendToServer<T>(ZentaRix.EDalrotecMessageId id, T pb) where T : class
		{
		    m_DalrotecMessage.Build<T>(id, pb);
            // Only MSG_StartPlay_Request is flagged as a start message. Every other id passes
            // false.
            bool isStart = id == ZentaRix.EDalrotecMessageId.MSG_StartPlay_Request?true:false;
            GameClient.Instance.GetNetManager().SendProtoMessage(m_DalrotecMessage,isStart);
			// Always returns true, whatever SendProtoMessage did.
			return true;
		}
		protected static bool SendToServer(ZentaRix.EDalrotecMessageId id)
		{
			m_DalrotecMessage.Build(id);
            bool isStart = id == ZentaRix.EDalrotecMessageId.MSG_StartPlay_Request ? true : false;
            GameClient.Instance.GetNetManager().SendProtoMessage(m_DalrotecMessage, isStart);
			return true;
		}
    }
}
