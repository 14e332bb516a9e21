using System.Collections.Generic;

namespace FenteDex
{
    /// <summary>
    /// One camp as the server lists it for a camp change: its score, rank, and what changing to it
    /// costs and gives.
    /// </summary>
    public class CampInfo
    {
        public int m_CampID;
        public int m_CampScore;
        public int m_CampOrder;
        public List<CampCostInfo> m_Cost;
        public List<CampCostInfo> m_Gain;
    }

    /// <summary>
    /// An item or currency amount: the consume function names the currency, m_ItemSheet the item.
    /// </summary>
    public class CampCostInfo
    {
        public string m_ConsumeType;
        public string m_ItemSheet;
        public int m_Quantity;
    }
}
