using System.Collections.Generic;
using Common;
using INVENTORY;
using ZentaRix;
using TInventory = INVENTORY.TInventory;

/// <summary>
/// An item in a slot of one of the player's inventories (bag, equipment, warehouse...), as the
/// server sent it (PBMsgInvSlot, or the short form of a warehouse item). Empty until loaded, and
/// again after Clear. The "new" mark is the client's own: it flags items that arrived since the
/// player last looked.
/// </summary>
public partial class GameItemSlot
{
    // endurance_pro entries: funcType 94 is the current endurance, 95 the maximum
    public const int EnduranceFuncType = 94;
    public const int EnduranceMaxFuncType = 95;

    private TInventory mInvType = TInventory.enInvCount;
    private PBMsgInvSlot mSlot = null;
    private bool mNewItem = false;

    public bool LoadFromPB(TInventory invType, PBMsgInvSlot slot)
    {
        if (slot == null)
        {
            return false;
        }
        mInvType = invType;
        mSlot = slot;
        return true;
    }

    public void Clear()
    {
        mSlot = null;
        mNewItem = false;
    }

    public bool Empty()
    {
        return mSlot == null || mSlot.sheet_id == 0;
    }

    public TInventory GetInvType() { return mInvType; }
    public int GetSlot() { return mSlot != null ? mSlot.slot : -1; }
    public uint GetSheetID() { return mSlot != null ? mSlot.sheet_id : 0; }
    public int GetQuantity() { return mSlot != null ? mSlot.quantity : 0; }
    public bool IsBind() { return mSlot != null && mSlot.bind != 0; }
    public int GetEnchantLv() { return mSlot != null ? mSlot.enchant_lv : 0; }
    public int GetBattleScore() { return mSlot != null ? mSlot.bat_score : 0; }
    public int GetSortWeight() { return mSlot != null ? mSlot.sort_weight : 0; }
    public uint GetExpirtedTime() { return mSlot != null ? mSlot.expired_time : 0; }
    public int GetSellPrice() { return mSlot != null ? mSlot.price : 0; }
    public uint GetRuneExp() { return mSlot != null ? (uint)mSlot.rune_exp : 0; }
    public int GetProStar() { return mSlot != null ? mSlot.StaticProStar : 0; }
    public int GetVitaValue() { return mSlot != null ? mSlot.vitaValue : 0; }
    public uint GetCanUseTime() { return mSlot != null ? mSlot.can_use_time : 0; }
    public uint GetColorStyleId() { return mSlot != null ? mSlot.color_style_id : 0; }
    public uint GetDyeStyleId() { return mSlot != null ? mSlot.dye_style_id : 0; }
    public PBPetInfo GetPetInfo() { return mSlot != null ? mSlot.pet : null; }
    public PBTreasureMapInfo GetTreasureMapInfo() { return mSlot != null ? mSlot.treasuremap_info : null; }

    public List<PBEquipRune> GetEquipRuneList()
    {
        return mSlot != null && mSlot.equip_rune_list != null ? mSlot.equip_rune_list.rune_list : null;
    }

    public int GetEquipRuneOpenCount()
    {
        return mSlot != null && mSlot.equip_rune_list != null ? mSlot.equip_rune_list.open_num : 0;
    }

    private static List<PBProperty> Props(PBProperties p)
    {
        return p != null ? p.properties : null;
    }

    public List<PBProperty> GetEquipMainProList() { return mSlot != null ? Props(mSlot.stat_pro) : null; }
    public List<PBProperty> GetEquipAddProList() { return mSlot != null ? Props(mSlot.add_pro) : null; }
    public List<PBProperty> GetAttachProList() { return mSlot != null ? Props(mSlot.attach_pro) : null; }
    public List<PBProperty> GetWingTrainProList() { return mSlot != null ? Props(mSlot.wing_train_pro) : null; }
    public List<PBProperty> GetEnduranceProList() { return mSlot != null ? Props(mSlot.endurance_pro) : null; }

    private PBProperty EnduranceEntry(int funcType)
    {
        List<PBProperty> list = GetEnduranceProList();
        PBProperty found = null;
        if (list != null)
        {
            for (int i = 0; i < list.Count; ++i)
            {
                // for a repeated type the last entry counts
                if (list[i] != null && list[i].funcType == funcType)
                {
                    found = list[i];
                }
            }
        }
        return found;
    }

    public int GetItemEndurance()
    {
        PBProperty p = EnduranceEntry(EnduranceFuncType);
        return p != null ? p.value : 0;
    }

    public int GetItemEnduranceMax()
    {
        PBProperty p = EnduranceEntry(EnduranceMaxFuncType);
        return p != null ? p.value : 0;
    }

    /// <summary>The current endurance the server reported (the item is worn down or repaired).</summary>
    public void SetEnduranceValue(int value)
    {
        if (mSlot == null)
        {
            return;
        }
        PBProperty p = EnduranceEntry(EnduranceFuncType);
        if (p == null)
        {
            if (mSlot.endurance_pro == null)
            {
                mSlot.endurance_pro = new PBProperties();
            }
            p = new PBProperty();
            p.funcType = EnduranceFuncType;
            mSlot.endurance_pro.properties.Add(p);
        }
        p.value = value;
    }

    public bool IsNewItem()
    {
        return mNewItem;
    }

    /// <summary>Sets the new mark; true when it changed.</summary>
    public bool SetNewItem(bool isNew)
    {
        if (mNewItem == isNew)
        {
            return false;
        }
        mNewItem = isNew;
        return true;
    }

    /// <summary>
    /// The item as it is put in a chat line: '$' and at least six digits of (inventory &lt;&lt; 10) +
    /// slot, e.g. bag 2 slot 5 gives "$002053".
    /// </summary>
    public string ToChatString()
    {
        int index = ((int)mInvType << 10) + GetSlot();
        return string.Format("{0}{1:D6}", '$', index);
    }
}
