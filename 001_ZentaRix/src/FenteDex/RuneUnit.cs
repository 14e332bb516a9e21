/*
 * Data for one rune in a bag slot, with main, extra and optional temporary properties, plus its
 * chat token.
 */
using ZentaRix;
using Common;
using T3Sheets;
using INVENTORY;
using TInventory = INVENTORY.TInventory;

namespace FenteDex
{
    //装备位置
    public class RuneUnit
    {
        public int m_SlotIndex;
        public ItemSheet m_Sheet = null;
        public int m_ChipNum = 0;
        public float m_RuneExp = 0.0f;
        public ItemAdditonalProperty m_RuneMainPros = new ItemAdditonalProperty();
        public ItemAdditonalProperty m_RuneAddPros = new ItemAdditonalProperty();
        public ItemAdditonalProperty m_RuneTmpMainPros = null; //符文临时属性
        public ItemAdditonalProperty m_RuneTmpAddPros = null; //符文临时属性
        public TInventory m_BagType = TInventory.enInvCount;
        public string ToChatString()
        {
            string runeString = string.Empty;
            // Bag type is shifted above the ten low bits: bag 2, slot 5 gives 2048 + 5 = 2053,
            // printed as $002053.
            int runeIndex = ((int)m_BagType << 10) + m_SlotIndex;
            runeString = string.Format("{0}{1:D6}", '$', runeIndex);
            return runeString;
        }
    }
}
