using Common;
using FenteDex;

/// <summary>GameItemSlot: what goes through the game's event and string managers.</summary>
public partial class GameItemSlot
{
    /// <summary>Sets the new mark and, when it changed, tells the UI (item added / new mark removed).</summary>
    public void SetNewItemEvent(bool isNew)
    {
        if (SetNewItem(isNew))
        {
            Singleton<ClientEventManager>.GetInstance().AddEvent(isNew ? GameEventID.enGEItemNewItemAdd : GameEventID.enGEItemNewItemRemove);
        }
    }

    /// <summary>The text the server made for this item (who made or bound it...).</summary>
    public string GetStrRelation()
    {
        if (mSlot == null || mSlot.dynamic_desc == null)
        {
            return string.Empty;
        }
        return Singleton<StrMgrEx>.GetInstance().GetStr2(mSlot.dynamic_desc);
    }
}
