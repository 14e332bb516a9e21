/// <summary>
/// ClientCommon: links that raise game events (kept apart as it needs the client events).
/// </summary>
public partial class ClientCommon
{
    /// <summary>
    /// Follows the link of a help or guide entry ("eventId:param:..."): raises that game event.
    /// </summary>
    public static void OnGoEvent(string linkEvent)
    {
        ExUIRichCommon.SendGameEvent(linkEvent);
    }
}
