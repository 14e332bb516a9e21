/// <summary>
/// One item a wave of the trial sweep dropped (ShilianRushManager's reward map, shown by
/// UiShilianRewardListItem): the item sheet (0 for none) and how many.
/// </summary>
public class ShilisnRushDrop
{
    public uint sheetId = 0;
    public uint count = 0;
}
