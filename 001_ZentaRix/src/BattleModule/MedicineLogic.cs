using System.Collections.Generic;
using System.Xml.Serialization;

using FenteDex;
using T3Sheets;

namespace BattleModule
{
    /// <summary>
    /// The potion configuration ("medicine" config, read by XmlSerializer): the potions on offer,
    /// the shop that sells them, and which of them (by index) serve the player and the pet.
    /// </summary>
    public class Medicine_Cfg
    {
        public int shop_id;
        public List<int> player_medicine_index = new List<int>();
        public List<int> pet_medicine_index = new List<int>();
        [XmlElement("medicine_info")]
        public List<Medicine_Info> medicine_info = new List<Medicine_Info>();

        /// <summary>
        /// The potion with the given index; null when there is none.
        /// </summary>
        public Medicine_Info GetMedicine_InfoByIndex(int index)
        {
            for (int i = 0; i < medicine_info.Count; i++)
            {
                if (medicine_info[i] != null && medicine_info[i].index == index)
                {
                    return medicine_info[i];
                }
            }
            return null;
        }
    }

    /// <summary>
    /// One potion: its item sheet and its price in money (price) and in yuanbao (yb_price).
    /// </summary>
    public class Medicine_Info
    {
        public int index;
        public string item_sheet = string.Empty;
        public int price;
        public int yb_price;

        /// <summary>
        /// Whether the user can pay for one potion with what the buy option allows
        /// (EAutoBuyMedicineType): 1 money only, 2 also bound yuanbao, 3 also unbound yuanbao.
        /// Option 0 buys nothing.
        /// </summary>
        public bool IfHasEnoughMoneyBuyMedicine(int selIndex)
        {
            MoneyManger money = Singleton<MoneyManger>.GetInstance();
            if (selIndex >= (int)Common.EAutoBuyMedicineType.UseMoney &&
                money.GetMoneyValue(T3MoneyType.BOUND_MONEY) + money.GetMoneyValue(T3MoneyType.UNBOUND_MONEY) >= price)
            {
                return true;
            }
            if (selIndex >= (int)Common.EAutoBuyMedicineType.UseMoneyAndBoundYB &&
                money.GetMoneyValue(T3MoneyType.BOUND_YUANBAO) >= yb_price)
            {
                return true;
            }
            if (selIndex >= (int)Common.EAutoBuyMedicineType.UseMoneyAndBoundYBAndYB &&
                money.GetMoneyValue(T3MoneyType.UNBOUND_YUANBAO) >= yb_price)
            {
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// One configured potion as the shortcut buttons and auto-battle use it: how many the bag
    /// holds, what it costs, and buying it from the potion shop. Listeners hear when the count or
    /// the user's money changes.
    /// </summary>
    public class MedicineLogic
    {
        public delegate void CountChangeCallBack();
        public delegate void MoneyChangeCallBack();

        public Medicine_Info m_MedicineCfgInfo = null;
        public EmMedicineType m_MedicineType = EmMedicineType.None;
        /// <summary>
        /// Whether the last use request asked the server to buy the potion first.
        /// </summary>
        public bool m_TryUseMedicineFlag = false;

        private CountChangeCallBack mCountChangeCallBack = null;
        private MoneyChangeCallBack mMoneyChangeCallBack = null;

        public void Init(Medicine_Info info, EmMedicineType medicineType)
        {
            m_MedicineCfgInfo = info;
            m_MedicineType = medicineType;
            m_TryUseMedicineFlag = false;
        }

        public ItemSheet GetItemSheet()
        {
            if (m_MedicineCfgInfo == null || string.IsNullOrEmpty(m_MedicineCfgInfo.item_sheet))
            {
                return null;
            }
            return Singleton<SheetManager>.GetInstance().GetItemSheet(m_MedicineCfgInfo.item_sheet);
        }

        /// <summary>
        /// How many of the potion the bag holds.
        /// </summary>
        public int GetMedicineCnt()
        {
            if (m_MedicineCfgInfo == null || string.IsNullOrEmpty(m_MedicineCfgInfo.item_sheet))
            {
                return 0;
            }
            return Singleton<PlayerInvManager>.GetInstance().GetItemCount(m_MedicineCfgInfo.item_sheet, TItemAssemble.enBag);
        }

        /// <summary>
        /// The money price, red when the user cannot pay it.
        /// </summary>
        public string GetPriceDescription()
        {
            if (m_MedicineCfgInfo == null)
            {
                return string.Empty;
            }
            return Singleton<MoneyManger>.GetInstance().GetPriceText(T3MoneyType.UNBOUND_MONEY, m_MedicineCfgInfo.price);
        }

        /// <summary>
        /// Asks the potion shop for one potion, paid as the auto-battle buy option says.
        /// </summary>
        public void BuyMedicine()
        {
            if (m_MedicineCfgInfo == null || string.IsNullOrEmpty(m_MedicineCfgInfo.item_sheet))
            {
                return;
            }
            int selIndex = Singleton<AutoBattleManager>.GetInstance().ActualBuyMedicineSelIndex;
            T3MsgHandle.MsgTrade.SendShopGoodsBuyRequest(Singleton<MedicineManager>.GetInstance().GetShopId(),
                m_MedicineCfgInfo.item_sheet, 1, (uint)m_MedicineCfgInfo.price, selIndex);
        }

        public void RegisterCounntChangeCallBack(CountChangeCallBack callBack)
        {
            if (callBack == null)
            {
                return;
            }
            // Removing first keeps a listener registered twice from hearing twice.
            mCountChangeCallBack -= callBack;
            mCountChangeCallBack += callBack;
        }

        public void RegisterMoneyChangeCallBack(MoneyChangeCallBack callBack)
        {
            if (callBack == null)
            {
                return;
            }
            mMoneyChangeCallBack -= callBack;
            mMoneyChangeCallBack += callBack;
        }

        public void OnCountChanged()
        {
            if (mCountChangeCallBack != null)
            {
                mCountChangeCallBack();
            }
        }

        public void MoneyChanged()
        {
            if (mMoneyChangeCallBack != null)
            {
                mMoneyChangeCallBack();
            }
        }
    }
}
