/*
 * Sends flowers to the player chosen in the player menu. It listens for GESendUseFlower, stores
 * the count and inventory location from the event, and forwards them with the menu's player id to
 * the item message sender.
 */
using T3Network;
namespace FenteDex
{
    public class FlowerManager : FenteDex.Singleton<FenteDex.FlowerManager>
    {
        ulong mReceiverShortId;
        INVENTORY.TInvLocation mFlowerInvLoc;
        int mFlowerNumber;

        bool mIsGiveFriend = true;

        public FlowerManager()
        {
            // The count prompt the player menu opens (input_num_panel) raises GESendUseFlower with
            // the count and the flower's location.
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GESendUseFlower, OnSendUseFlower);
        }

        /// <summary>
        /// Parameter 0 is the count and parameter 1 the location, and a missing location or a count
        /// of zero or less sends nothing. The slot and count are narrowed to ushort and short to
        /// fit the message.
        /// </summary>
        void OnSendUseFlower(ClientEvent eve)
        {
            eve.GetParameterInt32(ref mFlowerNumber, 0);
            eve.GetParameter(ref mFlowerInvLoc, 1);
            if (mFlowerInvLoc == null || mFlowerNumber <= 0)
            {
                return;
            }
            mReceiverShortId = Singleton<PlayerMenuManager>.GetInstance().PlayerId;
            SendGiveFlowerMsg((ushort)mFlowerInvLoc.Slot, (short)mFlowerNumber, mReceiverShortId);
        }

        public bool IsGiveFriend
        {
            get { return mIsGiveFriend; }
            set { mIsGiveFriend = value; }
        }

        /// <summary>
        /// 向shortId发送数量为num的物品鲜花
        /// </summary>
        public void SendGiveFlowerMsg(ushort slot, short num, ulong shortId)
        {
            T3MsgHandle.MsgItem.SendUseFlower(slot, num, shortId);
        }

        #region Property


        public INVENTORY.TInvLocation FlowerInvLoc
        {
            get { return mFlowerInvLoc; }
            set { mFlowerInvLoc = value; }
        }

        public int FlowerNumber
        {
            get { return mFlowerNumber; }
            set { mFlowerNumber = value; }
        }

        #endregion
    }
}
