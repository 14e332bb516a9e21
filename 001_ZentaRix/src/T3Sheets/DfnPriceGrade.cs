/*
 * Collects price tables as int arrays, covering recovery, team PvE, tower, guild donation, dungeon
 * reset and respawn costs, plus an array of per-shop price grades. Serial reads all thirteen lists
 * in one pass from the MemStream. Each getter method returns its array as stored.
 */
using T3DBTool;
using T3Network;
using T3Sheets;
namespace T3Sheets
{
	public class DfnPriceGrade : SheetDfn
	{
        private int[] m_TimesRecoverMedicinal;
        private int[] m_TimesRecoverEnergy;
        private int[] m_LevelRecoverMedicinal;
        private int[] m_TeamPvEPrice;
        private int[] m_TowerPrice;
        private int[] m_TeamPvESecondPrice;

        /// <summary>
        /// Read immediately after m_TeamPvESecondPrice in Serial.
        /// </summary>
        private int[] m_TeamPvETwice;

        //公会贡献的蓝钻价格
        private int[] m_GuildDonateBlueValue;
        //公会捐赠物品价格
        private int[] m_GuildDonateItemValue;
        //重置副本价格
        private int[] m_DungeonResetValue;

        //商店价格表的商店类型
        private DfnShopPriceGrade[] m_DfnShopPriceGrade;
        //付费复活价格表
        private int[] m_PayRespawnPriceValue;
        //积分复活价格表
        private int[] m_PointRespawnPriceValue;
        public DfnPriceGrade()
			: base()
		{ }

		public override void Serial(ref MemStream memStream)
		{
            SheetSerialCommon.SerialList(ref memStream, ref m_TimesRecoverMedicinal);
            SheetSerialCommon.SerialList(ref memStream, ref m_TimesRecoverEnergy);
            SheetSerialCommon.SerialList(ref memStream, ref m_LevelRecoverMedicinal);
            SheetSerialCommon.SerialList(ref memStream, ref m_TeamPvEPrice);
            SheetSerialCommon.SerialList(ref memStream, ref m_TowerPrice);
            SheetSerialCommon.SerialList(ref memStream, ref m_TeamPvESecondPrice);

            SheetSerialCommon.SerialList(ref memStream, ref m_TeamPvETwice);
            SheetSerialCommon.SerialList(ref memStream, ref m_GuildDonateBlueValue);
            SheetSerialCommon.SerialList(ref memStream, ref m_GuildDonateItemValue);
            SheetSerialCommon.SerialList(ref memStream, ref m_DungeonResetValue);
            // Read order differs from declaration order: both respawn tables are read before
            // m_DfnShopPriceGrade, although the shop grades are declared first.
            SheetSerialCommon.SerialList(ref memStream, ref m_PayRespawnPriceValue);
            SheetSerialCommon.SerialList(ref memStream, ref m_PointRespawnPriceValue);
            // The shop grades are read last and are nested DfnShopPriceGrade records, each with
            // its own int and two lists.
            SheetSerialCommon.SerialList(ref memStream, ref m_DfnShopPriceGrade);
		}

        /// <summary>
        /// The getters return the array references as read, not copies, so editing a returned array
        /// changes the table for every later caller.
        /// </summary>
        public int[] GetTimesRecoverMedicinal()
        {
            return m_TimesRecoverMedicinal;
        }
        public int[] GetTimesRecoverEnergy()
        {
            return m_TimesRecoverEnergy;
        }
        public int[] GetLevelRecoverMedicinal()
        {
            return m_LevelRecoverMedicinal;
        }
        public int[] GetTeamPvEPrice()
        {
            return m_TeamPvEPrice;
        }
        public int[] GetTowerPrice()
        {
            return m_TowerPrice;
        }
        public int[] GetTeamPvESecondPrice()
        {
            return m_TeamPvESecondPrice;
        }
        public int[] GetTeamPvETwice()
        {
            return m_TeamPvETwice;
        }

        public int[] GetGuildDonateBlueValue()
        {
            return m_GuildDonateBlueValue;
        }

        public int[] GetGuildDonateItemValue()
        {
            return m_GuildDonateItemValue;
        }

        public int[] GetDungeonResetValue()
        {
            return m_DungeonResetValue;
        }

        public DfnShopPriceGrade[] GetShopPriceGrade()
        {
            return m_DfnShopPriceGrade;
        }

        public int[] GetPayRespawnPriceValue()
        {
            return m_PayRespawnPriceValue;
        }

        public int[] GetPointRespawnPriceValue()
        {
            return m_PointRespawnPriceValue;
        }
	}
}
