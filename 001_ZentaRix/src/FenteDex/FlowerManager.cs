using T3Network;
namespace FenteDex
{
    /// <summary>
    /// Holds the flower item location and count chosen for giving. IsGiveFriend starts as true.
    /// </summary>
    public class FlowerManager : FenteDex.Singleton<FenteDex.FlowerManager>
    {
        ulong mReceiverShortId;
        INVENTORY.TInvLocation mFlowerInvLoc;
        int mFlowerNumber;

        bool mIsGiveFriend = true;

        public FlowerManager() { }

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
            // Slot, count and receiver are passed to the message as given.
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
