using T3Sheets;

/// <summary>CommonTipsManager: tips of sheets given by name.</summary>
public partial class CommonTipsManager
{
    /// <summary>The tip of the pet whose sheet has this name (nothing when there is no such pet sheet).</summary>
    public void ShowToolTip(string petSheetName)
    {
        PetSheet sheet = Singleton<SheetManager>.GetInstance().GetSheetByName(petSheetName) as PetSheet;
        if (sheet == null)
        {
            return;
        }
        Show(PetTipsWindow, ShowTipsType.STT_PetSheet, sheet, null, null);
    }
}
