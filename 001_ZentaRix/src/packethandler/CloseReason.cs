namespace packethandler
{
    /// <summary>
    /// Reasons a caller gives NetManager.DisconnectServer (kept in NetManager.LastCloseReason).
    /// The other callers pass bare numbers from 100 to 107; Enter_Queue takes the next one.
    /// </summary>
    public enum CloseReason
    {
        Enter_Queue = 108,
    }
}
