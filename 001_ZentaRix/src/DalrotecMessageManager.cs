/*
 * Dispatches incoming network messages to callbacks by id. ExecuteDalrotecMessage reads the id
 * from the stream. If bit 14 or 15 of the id is set, it also reads an int code into MessageCode;
 * otherwise it sets MessageCode to 0. It then calls the handler registered through
 * AddDalrotecMessageHandler for the masked id, with the stream positioned after this header.
 */
using System.Collections.Generic;

public class DalrotecMessageManager : FenteDex.Singleton<DalrotecMessageManager>
{
    private Dictionary<uint, T3Network.MsgHeaderDelegate> m_DalrotecMessageHandlerMap = new Dictionary<uint, T3Network.MsgHeaderDelegate>();

    protected int m_MessageCode = 0;

    public int MessageCode
    {
        get { return m_MessageCode; }
    }

    public DalrotecMessageManager()
    {
    }
    
    /// <summary>
    /// Only the first handler registered for an id is kept; later calls with the same id are
    /// ignored.
    /// </summary>
    public void AddDalrotecMessageHandler(uint msgId, T3Network.MsgHeaderDelegate callback)
    {
        if (m_DalrotecMessageHandlerMap.ContainsKey(msgId))
        {
            return;
        }
        
        m_DalrotecMessageHandlerMap.Add(msgId, callback);
    }

    public void ExecuteDalrotecMessage(T3Network.BitMemStream msg)
    {
        uint msgID = 0;
        msg.Serial(ref msgID);
		uint msgHasCode = 0xC000;
        if ((msgID & msgHasCode) != 0)
        {
            msg.Serial(ref m_MessageCode);
        }
        else
        {
            m_MessageCode = 0;
        }

        T3Network.MsgHeaderDelegate cbList = null;
        // Handlers are registered under the plain id: the code bits are masked off for the lookup.
        if (!m_DalrotecMessageHandlerMap.TryGetValue(msgID & ~msgHasCode, out cbList))
        {
            return;
        }

        if (cbList == null)
        { 
            return;   
        }
        
        cbList(ref msg);
    }
}
