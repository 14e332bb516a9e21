/// <summary>
/// Ids of the start's steps reported to the event-node collection
/// (PlatformManger.EventNodeCollectionFunc). The resource update follows the data install, whose
/// last step (EndCopyResource) is 6.
/// </summary>
public class LogAnalyticsManager
{
    public enum LogAnalyticsNode
    {
        CICK_RESUPDATESTART = 7,
        SHOW_BIGVERSIONDIFF = 8,
        CICK_RESUPDATE = 9,
        CLICK_RESUPDATATECOMPLETE = 10,
    }
}
