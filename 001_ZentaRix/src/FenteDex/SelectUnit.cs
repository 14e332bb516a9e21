using Common;
using INVENTORY;

namespace FenteDex
{
    /// <summary>
    /// One entry a selection window offers (an item in the bag, a pet skill book...): what kind it
    /// is, where the item lies, its sheet, how many there are, and what using it costs.
    /// </summary>
    public class SelectUnit
    {
        public SelectType mType = SelectType.TSelectItem;
        public TInvLocation mItemSlot = null;
        public uint mSheetID = 0;
        public uint mSkillId = 0;
        public int mSkillCost = 0;
        public int mPetSkillId = 0;
        public int mlevel = 0;
        public int mNum = 0;
    }
}
