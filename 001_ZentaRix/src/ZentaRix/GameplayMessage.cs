/*
 * Holds one outgoing message: an id, a sequence number and a protobuf-encoded body. Build clears
 * the body, sets the id, bumps the sequence number and, in the generic form, encodes pb into the
 * body. SerialTo then passes id, sequence number and body to the stream's Serial in that order.
 */
using T3Network;

namespace ZentaRix
{
    public class GameplayMessage
    {
        private uint m_MessageId;
        private uint m_SequenceNo;
        private System.IO.MemoryStream m_DataBox = new System.IO.MemoryStream();

        public GameplayMessage()
        {
            
        }

        ~GameplayMessage()
        {
            if(null != m_DataBox)
            {
                m_DataBox.Close();
            }

        }

        public void SerialTo(ref BitMemStream s)
        {
            s.Serial(ref m_MessageId);
            s.Serial(ref m_SequenceNo);
            s.Serial(ref m_DataBox);
        }

        public bool Build<T>(EDalrotecMessageId id, T pb) where T : class
        {
            m_DataBox.SetLength(0);
            m_MessageId = (uint)id;
            // The counter grows on every Build call, so the first message built by an instance
            // carries 1.
            m_SequenceNo++;
            ProtoBuf.Serializer.Serialize<T>(m_DataBox, pb);
            return true;

        }

        public bool Build(EDalrotecMessageId id)
        {
            m_DataBox.SetLength(0);
            m_MessageId = (uint)id;
            m_SequenceNo++;
            return true;
        }

    }

}
