using T3Sheets;

/// <summary>
/// A pet put in a chat line. In the line it is '#' and the pet sheet id as eight hex digits
/// ("#0001A2F3"); the receiving side reads the eight digits back with FromChatString. The entity id
/// is the pet whose details the link opens.
/// </summary>
public class PetChatTipData
{
    private PetSheet mSheet;
    private ulong mEntityId;

    public PetChatTipData(PetSheet sheet, ulong entityId)
    {
        mSheet = sheet;
        mEntityId = entityId;
    }

    public ulong GetEntityId()
    {
        return mEntityId;
    }

    /// <summary>
    /// No pet sheet to show.
    /// </summary>
    public bool Empty()
    {
        return mSheet == null;
    }

    public string ToChatString()
    {
        uint id = (mSheet != null && mSheet.sheetID != null) ? mSheet.sheetID.ID : 0;
        return string.Format("#{0:X8}", id);
    }

    /// <summary>
    /// Reads the eight hex digits of a chat line. False (nothing changed) for other text; true with
    /// Empty() when the id names no pet sheet.
    /// </summary>
    public bool FromChatString(string text)
    {
        uint id;
        if (text == null || text.Length != 8
            || !uint.TryParse(text, System.Globalization.NumberStyles.AllowHexSpecifier, null, out id))
        {
            return false;
        }
        mSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByID(id) as PetSheet;
        return true;
    }

    /// <summary>
    /// The pet's name in its colour; bracketed ("【name】") where it stands in a chat line.
    /// </summary>
    public string GetNameRText(bool bracket)
    {
        if (mSheet == null)
        {
            return string.Empty;
        }
        string name = mSheet.GetNameWithColor();
        return bracket ? "\u3010" + name + "\u3011" : name;
    }
}
