// Player data kinds WelfareManager names.
namespace FenteDex
{
    public static class PlayerData
    {
        /// <summary>Daily counters, as count_type of the server's counter info (TimeManager).</summary>
        public enum EDataType
        {
            DLY_ITEM_USED = 1,
            DLY_ENERGY_ADD_BY_MONEY = 2,
        }
    }
}
