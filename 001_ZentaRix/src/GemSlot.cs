/// <summary>
/// One gem slot of the user's equipment as the server reports it: the gem sheet set in it (0:
/// none), whether the slot is open and can be unlocked, and the battle score the gem adds.
/// </summary>
public class GemSlot
{
    public uint Sheetid = 0;
    public uint Type = 0;
    public uint Index = 0;
    public bool Enable = false;
    public bool UnLockable = false;
    public int GemBattleScore = 0;

    public uint GetSheetID()
    {
        return Sheetid;
    }

    public bool GetEnable()
    {
        return Enable;
    }

    public bool GetUnLockable()
    {
        return UnLockable;
    }

    public int GetGemBattleScore()
    {
        return GemBattleScore;
    }
}
