/// <summary>
/// Button count of an activity entry (ActivityEntrySheet.GetBtnNum): a single-button entry opens
/// the simple tips window instead of the multi-button one.
/// </summary>
public enum ActivityEntryBtnNum
{
    SINGEL = 1,
}
