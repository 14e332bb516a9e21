/*
 * Keeps a 32-bit mask with one bit per TCharAuth value. Init sets bit 0, HasAuth tests a single
 * bit, and ReceieveFlag replaces the whole mask with a value read from a network stream.
 * ChangeAuth only sends a change request and leaves the mask untouched.
 */
using Common;

namespace FenteDex
{
    class ShowSthManager : Singleton<ShowSthManager>
    {
        private uint showOrHideFlag = 0;//每一位为0则显示，为1代表隐藏        

        public uint ShowOrHideFlag
        {
            get { return showOrHideFlag; }

            set { showOrHideFlag = value; }
        }

        public void Init()
        {
            ShowOrHideFlag |= 1u;
        }

        public bool HasAuth(TCharAuth type) 
        {
            // The mask is 1 shifted by the enum's number, so a value of 3 gives 8 (binary 1000).
            // C# takes the shift count modulo 32.
            uint flag = (uint)(1<<((int)type));

            bool hasAuth = ((showOrHideFlag&flag) != 0);

            return hasAuth;
        }

        public void ChangeAuth(TCharAuth tCharAuth, bool active)
        {
            T3MsgHandle.MsgFashion.sendChangeCharAuth(tCharAuth, active);
        }

        public void ReceieveFlag(ref T3Network.BitMemStream bms)
        {
            if (bms == null) { return; }

            uint showSthFlag = 0;
            bms.Serial(ref showSthFlag);

            if (showOrHideFlag != showSthFlag)
            {
                showOrHideFlag = showSthFlag;
            }
        }
    }
}
